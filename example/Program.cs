// Puts both hosts to work with the stand-in grids. Mono can't create ActiveX controls, so this
// does AxHost's part itself: it hands each stand-in in with ActiveXSite.Attach and advises it with
// the host's own multicaster, as CreateSink makes it.
namespace AxASCGridLib360.Example {
  using System;
  using ASCGridLib360;

  public static class Program {

    public static int Main(string[] args) {
      // Exactly four arguments are required, used in order as object name, variable, attribute and
      // value; any other count prints the usage line and exits with 1.
      if (args.Length != 4) {
        Console.WriteLine("usage: Example <object name> <variable> <attribute> <value>");
        return 1;
      }
      string objectName = args[0], variable = args[1], attribute = args[2], value = args[3];

      AxASCOGrid oHost = new AxASCOGrid();
      ASCOGrid oGrid = new ASCOGrid();
      ActiveXSite.Attach(oHost, oGrid);
      oGrid.Advise(new AxASCOGridEventMulticaster(oHost));
      // Handlers go on before the grid raises anything; the sender they get is the host, so the
      // printed type name is the host's.
      oHost.ValueChanged += (sender, e) => PrintValueChanged(sender, e.variable, e.attribute, e.value);
      oHost.CopyVarLiveLink += (sender, e) => PrintCopyVarLiveLink(sender, e.variable);
      oHost.ObjectName = objectName;
      Console.WriteLine("AxASCOGrid ObjectName: " + oHost.ObjectName);
      // The value arrives as the command-line string, so the handler prints that text unchanged.
      oGrid.ChangeValue(variable, attribute, value);
      oGrid.CopyLiveLink(variable);
      oHost.AboutToClose();
      // Prints True only if the host's AboutToClose was forwarded to the attached grid.
      Console.WriteLine("AxASCOGrid close notice reached the grid: " + oGrid.CloseNoticed);

      // The same sequence again with the tabbed grid, its own host and its own multicaster.
      AxASCTabGrid tabHost = new AxASCTabGrid();
      ASCTabGrid tabGrid = new ASCTabGrid();
      ActiveXSite.Attach(tabHost, tabGrid);
      tabGrid.Advise(new AxASCTabGridEventMulticaster(tabHost));
      tabHost.ValueChanged += (sender, e) => PrintValueChanged(sender, e.variable, e.attribute, e.value);
      tabHost.CopyVarLiveLink += (sender, e) => PrintCopyVarLiveLink(sender, e.variable);
      tabHost.ObjectName = objectName;
      Console.WriteLine("AxASCTabGrid ObjectName: " + tabHost.ObjectName);
      tabGrid.ChangeValue(variable, attribute, value);
      tabGrid.CopyLiveLink(variable);
      tabHost.AboutToClose();
      Console.WriteLine("AxASCTabGrid close notice reached the grid: " + tabGrid.CloseNoticed);
      return 0;
    }

    /// <summary>
    /// Concatenation calls ToString on value, so a null value prints as an empty string.
    /// </summary>
    private static void PrintValueChanged(object sender, string variable, string attribute, object value) {
      Console.WriteLine(sender.GetType().Name + " ValueChanged: " + variable + " " + attribute + " = " + value);
    }

    private static void PrintCopyVarLiveLink(object sender, string variable) {
      Console.WriteLine(sender.GetType().Name + " CopyVarLiveLink: " + variable);
    }
  }
}
