// The four jobs of AxASCTabGrid, with the stand-in grid handed in as AxHost would hand in the control.
namespace AxASCGridLib360.Tests {
  using System;
  using System.Windows.Forms;
  using ASCGridLib360;
  using Xunit;

  /// <summary>
  /// xUnit constructs this class anew for each test, so no test sees another test's host or grid.
  /// </summary>
  public class AxASCTabGridTests {
    private readonly AxASCTabGrid host = new AxASCTabGrid();
    private readonly ASCTabGrid grid = new ASCTabGrid();

    /// <summary>
    /// Hands the stand-in in and advises it with the host's own multicaster, as CreateSink makes it.
    /// </summary>
    private void Attach() {
      // Attach puts the grid in as the host's control and runs the host's AttachInterfaces; the
      // multicaster passed to Advise turns the grid's event calls into the host's events.
      ActiveXSite.Attach(host, grid);
      grid.Advise(new AxASCTabGridEventMulticaster(host));
    }

    [Fact]
    public void PropertiesReachTheGridAndReadBack() {
      Attach();
      object simulation = new object();
      IASCStyleSheetManager manager = new ASCStyleSheetManager();
      host.ObjectName = "FEED";
      host.Simulation = simulation;
      host.GridType = 1;
      host.StyleSheetMgr = manager;
      host.StyleSheetMgrHandle = 2;
      host.SimulationHandle = 3;
      host.PortName = "port";
      host.CasePath = "case";
      host.CxsMonikerPrefix = "prefix";
      host.CxsProductName = "product";
      host.CxsProductVersion = "version";
      host.GridLiveLinkCopy = 4;

      object[] expected = { "FEED", simulation, 1, manager, 2, 3, "port", "case", "prefix", "product", "version", 4 };
      Assert.Equal(expected, new object[] { grid.ObjectName, grid.Simulation, grid.GridType, grid.StyleSheetMgr, grid.StyleSheetMgrHandle,
        grid.SimulationHandle, grid.PortName, grid.CasePath, grid.CxsMonikerPrefix, grid.CxsProductName,
        grid.CxsProductVersion, grid.GridLiveLinkCopy });
      Assert.Equal(expected, new object[] { host.ObjectName, host.Simulation, host.GridType, host.StyleSheetMgr, host.StyleSheetMgrHandle,
        host.SimulationHandle, host.PortName, host.CasePath, host.CxsMonikerPrefix, host.CxsProductName,
        host.CxsProductVersion, host.GridLiveLinkCopy });
    }

    [Fact]
    public void AboutToCloseReachesTheGrid() {
      Attach();
      host.AboutToClose();
      Assert.True(grid.CloseNoticed);
    }

    [Fact]
    public void GridEventsReachTheHostHandlers() {
      Attach();
      // Nothing is subscribed yet, so these calls check that the host tolerates raising events
      // with no handlers.
      grid.ChangeValue("Temperature", "Value", 25.5);
      grid.CopyLiveLink("Temperature");

      object valueSender = null, linkSender = null;
      _DASCTabGridEvents_ValueChangedEvent changed = null;
      _DASCTabGridEvents_CopyVarLiveLinkEvent copied = null;
      host.ValueChanged += (sender, e) => { valueSender = sender; changed = e; };
      host.CopyVarLiveLink += (sender, e) => { linkSender = sender; copied = e; };
      grid.ChangeValue("Temperature", "Value", 25.5);
      grid.CopyLiveLink("Pressure");

      // The handler's sender must be the host instance, not the grid that raised the event.
      Assert.Same(host, valueSender);
      Assert.Equal(new object[] { "Temperature", "Value", 25.5 }, new object[] { changed.variable, changed.attribute, changed.value });
      Assert.Same(host, linkSender);
      Assert.Equal("Pressure", copied.variable);
    }

    [Fact]
    public void MembersThrowWhileNoGridIsAttached() {
      // The host has no control yet, so every forwarding member must throw.
      AssertNotAttached();
      // An ASCOGrid does not count as an attached tabbed grid; the host keeps throwing just as it
      // did before.
      ActiveXSite.Attach(host, new ASCOGrid());
      AssertNotAttached();
    }

    private void AssertNotAttached() {
      // A property get, a property set and a method call each exercise a different invoke kind.
      AssertThrows("ObjectName", AxHost.ActiveXInvokeKind.PropertyGet, () => { string name = host.ObjectName; });
      AssertThrows("GridType", AxHost.ActiveXInvokeKind.PropertySet, () => host.GridType = 1);
      AssertThrows("AboutToClose", AxHost.ActiveXInvokeKind.MethodInvoke, () => host.AboutToClose());
    }

    private static void AssertThrows(string name, AxHost.ActiveXInvokeKind kind, Action call) {
      AxHost.InvalidActiveXStateException e = Assert.Throws<AxHost.InvalidActiveXStateException>(call);
      // The exception is rebuilt from the expected name and kind, and the two are compared as
      // ToString text.
      Assert.Equal(new AxHost.InvalidActiveXStateException(name, kind).ToString(), e.ToString());
    }
  }
}
