/*
 * Holds one URL the main form still has to visit.
 */
namespace Obsalin;

public class LeadTarget
{
	public string Url { get; set; }
}
