using System.Windows.Forms;

namespace Rmm {
}
