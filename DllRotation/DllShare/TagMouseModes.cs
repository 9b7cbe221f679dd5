/*
 * The mouse modes of the picture: select (move the picture), zoom and picking the background colour.
 */
namespace DllShare
{
	public enum TagMouseModes
	{
		MM_TOOLBAR_SELECT,
		MM_TOOLBAR_ZOOMIN,
		MM_BACK_COLOR,
	}
}
