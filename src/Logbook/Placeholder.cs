/*
 * Declares an internal class named Placeholder with no members.
 */
using Aspose.Cells;

namespace Logbook
{
    class Placeholder
    {

    }
}
