/*
 * Declares the public class MuiHack, which has no members or behavior.
 */
using Ac.Mui;
using System.Windows.Markup;

namespace Dorvafen.T4RDock.Mui
{
    public class MuiHack

    {
    }
}
