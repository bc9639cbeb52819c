// Stand-in for the Sunny.UI control library, which no registry serves: each control the project
// names is a thin subclass of its Windows Forms counterpart.
using System.Windows.Forms;

namespace Sunny.UI;

public class UIForm : Form { }

public class UIEditForm : UIForm
{
	protected UISymbolButton btnOK = new UISymbolButton { Text = "OK", DialogResult = DialogResult.OK };
	protected UISymbolButton btnCancel = new UISymbolButton { Text = "Cancel", DialogResult = DialogResult.Cancel };

	public UIEditForm()
	{
		var foot = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
		foot.Controls.AddRange(new Control[] { btnCancel, btnOK });
		Controls.Add(foot);
		AcceptButton = btnOK;
		CancelButton = btnCancel;
	}
}

public class UITabControl : TabControl { }
public class UITextBox : TextBox { }
public class UILabel : Label { }
public class UISymbolButton : Button { }
public class UICheckBox : CheckBox { }
public class UIComboBox : ComboBox { }
public class UIProcessBar : ProgressBar { }
