/*
 * Wraps one OlxUserData value behind a property whose backing field is hidden from debuggers.
 */
using System.Diagnostics;

namespace Obsalin;

public class OlxUser
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private OlxUserData userData;

	public OlxUserData UserData
	{
		get
		{
			return userData;
		}
		set
		{
			userData = value;
		}
	}
}
