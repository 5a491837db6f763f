using System.Security;
using Microsoft.Win32;

namespace Liquid
{
    public partial class Utility
    {
    }
}
