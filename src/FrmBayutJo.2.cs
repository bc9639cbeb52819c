using Obsalin.Shared;

namespace Obsalin;

public partial class FrmBayutJo : FrmWithCallBack
{
}
