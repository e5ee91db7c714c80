/*
 * xUnit tests for ActionItem and ActionList: binding ToolStrip items, pushing state to them,
 * adding and getting by name, and enabling by name. xUnit builds a new instance per test, so
 * Clicks and the items start fresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LdapExplorer;
using Xunit;

public class ActionListTests
{
    private int Clicks;
    private readonly ToolStripItem Menu = new ToolStripMenuItem(), Button = new ToolStripButton(), Other = new ToolStripButton();

    private ActionItem Action(string name) =>
        new ActionItem { Name = name, Enabled = true, Tooltip = name, OnClick = (sender, e) => Clicks++ };

    [Fact]
    public void Bind()
    {
        // Menu starts disabled and PerformClick skips disabled items, so counting its click
        // expects Bind to copy the action's Enabled onto it.
        Menu.Enabled = false;
        Action("Connect").Bind(Menu).Bind(Button);
        Menu.PerformClick();
        Button.PerformClick();
        Assert.Equal(2, Clicks);
        Assert.Equal("Connect", Menu.ToolTipText);
    }

    [Fact]
    public void UpdateItems()
    {
        var action = Action("Connect").Bind(Menu).Bind(Button);
        action.Enabled = false;
        action.Tooltip = "Offline";
        // Properties are changed first; the assertions expect UpdateItems to copy them onto both
        // bound items.
        action.UpdateItems();
        Assert.False(Menu.Enabled || Button.Enabled);
        Assert.Equal("Offline", Menu.ToolTipText);
    }

    [Fact]
    public void AddAndGet()
    {
        var connect = Action("Connect");
        var actions = new ActionList().Add(connect).Add(Action("Disconnect"));
        Assert.Same(connect, actions.Get("Connect"));
        Assert.Throws<ArgumentException>(() => actions.Add(Action("Connect")));
    }

    [Fact]
    public void EnabledByName()
    {
        var actions = new ActionList().Add(Action("Connect").Bind(Menu).Bind(Button)).Add(Action("Disconnect").Bind(Other));
        actions.Enabled("Connect", false);
        Assert.False(Menu.Enabled || Button.Enabled);
        Assert.True(Other.Enabled);
        // Unknown names throw rather than being ignored.
        Assert.Throws<KeyNotFoundException>(() => actions.Enabled("Refresh", true));
    }
}
