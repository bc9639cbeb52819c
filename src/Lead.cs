/*
 * Holds one lead's id, name and phone, as the grid shows it.
 */
namespace Obsalin;

public class Lead
{
	public int Id { get; set; }
	public string Name { get; set; }
	public string Phone { get; set; }
}
