/// <summary>
/// Holds the manual PDF's path, relative to the current directory.
/// </summary>
public class MANUAL_NAME
{
	public const string csManual = ".\\Manual\\man-software-sound-level-meters-MITEZA-4xx-en.pdf";

	public MANUAL_NAME()
	{
	}
}
