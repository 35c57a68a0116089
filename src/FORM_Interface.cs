/*
 * Defines a callback type taking a flag and form ID, and an interface requiring an event of that
 * type.
 */
namespace renvofen.micaps3
{
	public delegate void UIPanel(bool panelDisposed, int formID);

	public interface FORM_Interface
	{
		event UIPanel disposePanel;
	}
}
