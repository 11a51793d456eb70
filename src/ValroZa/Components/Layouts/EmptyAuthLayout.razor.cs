/*
 * Declares a layout component with no members beyond those of ComponentBase.
 */
using Microsoft.AspNetCore.Components;

namespace ValroZa.Components.Layouts
{
    public class EmptyAuthLayout : ComponentBase
    {
    }
}
