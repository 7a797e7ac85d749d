// Stand-ins for the two grid ActiveX controls (ASCOGrid and ASCTabGrid) and the grid's style sheet
// manager, which can't be created here. Each control keeps what is set, records the close notice
// and calls its events sink as the control does when a user edits a value or copies a live link.
namespace ASCGridLib360 {

  /// <summary>
  /// What both stand-ins share: every property keeps the value set and gives it back.
  /// </summary>
  public class GridControl {
    public string ObjectName { get; set; }
    public object Simulation { get; set; }
    public int GridType { get; set; }
    public IASCStyleSheetManager StyleSheetMgr { get; set; }
    public int StyleSheetMgrHandle { get; set; }
    public int SimulationHandle { get; set; }
    public string PortName { get; set; }
    public string CasePath { get; set; }
    public string CxsMonikerPrefix { get; set; }
    public string CxsProductName { get; set; }
    public string CxsProductVersion { get; set; }
    public int GridLiveLinkCopy { get; set; }

    /// <summary>
    /// Set once AboutToClose has been called.
    /// </summary>
    public bool CloseNoticed;

    public void AboutToClose() {
      CloseNoticed = true;
    }
  }

  /// <summary>
  /// Stands in for the grid control.
  /// </summary>
  public class ASCOGrid : GridControl, _DASCOGrid {
    private _DASCOGridEvents sink;

    /// <summary>
    /// Keeps the events sink, as the control's connection point does.
    /// </summary>
    public void Advise(_DASCOGridEvents sink) {
      this.sink = sink;
    }

    /// <summary>
    /// What the control does when a user edits a value.
    /// </summary>
    public void ChangeValue(string variable, string attribute, object value) {
      if (sink != null) {
        sink.ValueChanged(variable, attribute, value);
      }
    }

    /// <summary>
    /// What the control does when a user copies a variable's live link.
    /// </summary>
    public void CopyLiveLink(string variable) {
      if (sink != null) {
        sink.CopyVarLiveLink(variable);
      }
    }
  }

  /// <summary>
  /// Stands in for the tabbed grid control.
  /// </summary>
  public class ASCTabGrid : GridControl, _DASCTabGrid {
    private _DASCTabGridEvents sink;

    /// <summary>
    /// Keeps the events sink, as the control's connection point does.
    /// </summary>
    public void Advise(_DASCTabGridEvents sink) {
      this.sink = sink;
    }

    /// <summary>
    /// What the control does when a user edits a value.
    /// </summary>
    public void ChangeValue(string variable, string attribute, object value) {
      if (sink != null) {
        sink.ValueChanged(variable, attribute, value);
      }
    }

    /// <summary>
    /// What the control does when a user copies a variable's live link.
    /// </summary>
    public void CopyLiveLink(string variable) {
      if (sink != null) {
        sink.CopyVarLiveLink(variable);
      }
    }
  }

  /// <summary>
  /// Stands in for the grid's style sheet manager: src/ calls none of its members.
  /// </summary>
  public class ASCStyleSheetManager : IASCStyleSheetManager {
  }
}
