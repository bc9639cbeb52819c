using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin;

/// <summary>The results grid: shows Datas, and each lead given to Add as it comes.</summary>
public class LeadGrid : DataGridView
{
	readonly BindingSource source = new BindingSource();

	public List<Lead> Datas { get; } = new List<Lead>();

	public LeadGrid()
	{
		AllowUserToAddRows = false;
		source.DataSource = Datas;
		DataSource = source;
	}

	public void Add(Lead lead) => source.Add(lead);
}
