using System.Security;

namespace Rmm {
}
