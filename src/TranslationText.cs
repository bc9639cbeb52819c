/*
 * Default English texts for labels and buttons. Current, inherited from BaseConfig, is the one
 * shared instance, and every property has a setter, so any text can be replaced at run time.
 */
using Obsalin.Shared;

namespace Obsalin;

public class TranslationText : BaseConfig<TranslationText>
{
	public string Options { get; set; } = "Options";
	public string Filters { get; set; } = "Filters";
	public string Login { get; set; } = "Login";
	public string Username { get; set; } = "Username";
	public string Password { get; set; } = "Password";
	public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone number";
	public string Interval { get; set; } = "Interval";
	public string GetDetail { get; set; } = "Get detail";
	public string List { get; set; } = "List";
	public string NextPage { get; set; } = "Next page";
	public string Seconds { get; set; } = "seconds";
	public string FilterBlockedUrls { get; set; } = "Blocked URLs (separated by ||)";
	public string ResetDefault { get; set; } = "Reset default";
	public string PhoneInitial { get; set; } = "phone initial";
	/// <summary>
	/// The run button shows Start or Stop, and the tests treat a return to Start as the end of a
	/// run.
	/// </summary>
	public string Start { get; set; } = "Start";
	public string Stop { get; set; } = "Stop";
}
