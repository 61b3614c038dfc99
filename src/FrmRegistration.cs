using System.Windows.Forms;
namespace VisitorManagementSystem { public partial class FrmRegistration : Form { } }
