using System.Windows.Forms;
namespace VisitorManagementSystem { public partial class FrmExhibitor : Form { } }
