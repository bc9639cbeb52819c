// The code's hidden-string call: no decoder is written here, so it gives its string back as it is.
internal static class Module1
{
	public static string SERT(string text, int key) => text;
}
