// Stand-in for Microsoft.Office.Core (office.dll): the command bars that hold the sheet's
// right-click menu, and the ribbon's control size. Only the members ValdaVan calls.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular = 0, RibbonControlSizeLarge = 1 }

    public enum MsoControlType { msoControlButton = 1 }

    public class CommandBars
    {
        readonly Dictionary<string, CommandBar> bars = new Dictionary<string, CommandBar>();

        /// <summary>The bar with that name, such as "Cell" for the cell menu.</summary>
        public CommandBar this[object Index]
        {
            get
            {
                CommandBar bar;
                if (!bars.TryGetValue((string)Index, out bar)) bars[(string)Index] = bar = new CommandBar();
                return bar;
            }
        }
    }

    public class CommandBar
    {
        public CommandBarControls Controls { get; } = new CommandBarControls();
    }

    public class CommandBarControls : IEnumerable<CommandBarControl>
    {
        readonly List<CommandBarControl> controls = new List<CommandBarControl>();

        public CommandBarControl Add(object Type = null, object Id = null, object Parameter = null, object Before = null, object Temporary = null)
        {
            var control = new CommandBarButton();
            controls.Add(control);
            return control;
        }

        public IEnumerator<CommandBarControl> GetEnumerator() { return controls.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return controls.GetEnumerator(); }
    }

    public class CommandBarControl
    {
        public string Caption { get; set; }
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBarButton : CommandBarControl
    {
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        /// <summary>What the host does when the user picks the item.</summary>
        public void Execute()
        {
            bool cancelDefault = false;
            Click?.Invoke(this, ref cancelDefault);
        }
    }
}
