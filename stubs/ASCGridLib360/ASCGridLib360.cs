// Stand-in for the grid controls' type library (ASCGridLib360), which can't be had here.
// Only what src/ uses, written from the callers in src/.
namespace ASCGridLib360 {

  /// <summary>
  /// The grid's style sheet manager. src/ only passes it through StyleSheetMgr.
  /// </summary>
  public interface IASCStyleSheetManager {
  }

  /// <summary>
  /// The grid control's interface, as AxASCOGrid forwards to it.
  /// </summary>
  public interface _DASCOGrid {
    string ObjectName { get; set; }
    object Simulation { get; set; }
    int GridType { get; set; }
    IASCStyleSheetManager StyleSheetMgr { get; set; }
    int StyleSheetMgrHandle { get; set; }
    int SimulationHandle { get; set; }
    string PortName { get; set; }
    string CasePath { get; set; }
    string CxsMonikerPrefix { get; set; }
    string CxsProductName { get; set; }
    string CxsProductVersion { get; set; }
    int GridLiveLinkCopy { get; set; }
    void AboutToClose();
  }

  /// <summary>
  /// The tabbed grid control's interface, as AxASCTabGrid forwards to it.
  /// </summary>
  public interface _DASCTabGrid {
    string ObjectName { get; set; }
    object Simulation { get; set; }
    int GridType { get; set; }
    IASCStyleSheetManager StyleSheetMgr { get; set; }
    int StyleSheetMgrHandle { get; set; }
    int SimulationHandle { get; set; }
    string PortName { get; set; }
    string CasePath { get; set; }
    string CxsMonikerPrefix { get; set; }
    string CxsProductName { get; set; }
    string CxsProductVersion { get; set; }
    int GridLiveLinkCopy { get; set; }
    void AboutToClose();
  }

  /// <summary>
  /// The grid's outgoing events, as AxASCOGridEventMulticaster receives them.
  /// </summary>
  public interface _DASCOGridEvents {
    void ValueChanged(string variable, string attribute, object value);
    void CopyVarLiveLink(string variable);
  }

  /// <summary>
  /// The tabbed grid's outgoing events, as AxASCTabGridEventMulticaster receives them.
  /// </summary>
  public interface _DASCTabGridEvents {
    void ValueChanged(string variable, string attribute, object value);
    void CopyVarLiveLink(string variable);
  }
}
