using System.Windows.Controls;

namespace belsaRix.Integration.Controls
{
    // a toolbar button that shows its name when it is given no content
    public class ToolbarButton : Button
    {
        public ToolbarButton()
        {
            Loaded += (sender, e) =>
            {
                if (Content == null)
                {
                    Content = Name;
                }
            };
        }
    }
}
