/*
 * Declares an empty public class whose parameterless constructor runs no code.
 */
using Dorvafen.T4RDock.Mui;

namespace Dorvafen.T4RDock.Style
{
    public class StylesPreload
    {
        public StylesPreload() {
        }
    }
}
