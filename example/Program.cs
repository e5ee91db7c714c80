/*
 * Builds a form whose File menu and toolbar share one ActionItem per name, held in an ActionList
 * so enabling by name reaches both.
 */
using System.Windows.Forms;

namespace LdapExplorer
{
    internal static class Program
    {
        private static void Main()
        {
            var file = new ToolStripMenuItem("File");
            var tools = new ToolStrip();
            var actions = new ActionList();
            var names = new[] { "Connect", "Disconnect" };
            foreach(var name in names)
            {
                // Only Connect starts enabled; clicking either name disables it and enables the
                // other, so the two alternate.
                actions.Add(new ActionItem { Name = name, Enabled = name == "Connect", Tooltip = name,
                    OnClick = (sender, e) => { foreach(var each in names) actions.Enabled(each, each != name); } }
                    .Bind(file.DropDownItems.Add(name)).Bind(tools.Items.Add(name)));
            }
            Application.Run(new Form { Text = "ActionList", Controls = { tools, new MenuStrip { Items = { file } } } });
        }
    }
}
