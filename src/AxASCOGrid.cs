/*
 * Hosts an ActiveX grid control inside Windows Forms through AxHost and exposes its properties,
 * one method and two events as ordinary .NET members. AxHost calls AttachInterfaces, which casts
 * the created control to ASCGridLib360._DASCOGrid and stores it in ocx; every property and
 * AboutToClose forward through that field. CreateSink registers an AxASCOGridEventMulticaster as
 * the control's event sink, so the control's callbacks land there, are packed into the two event
 * classes and re-raised through the host's ValueChanged and CopyVarLiveLink events. DetachSink
 * drops that registration. Until ocx is set, each forwarding member throws
 * AxHost.InvalidActiveXStateException.
 */
namespace AxASCGridLib360
{   
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;


    // Event class for ValueChanged
  public class _DASCOGridEvents_ValueChangedEvent {
    /// <summary>
    /// Holds the variable argument of the control's ValueChanged callback exactly as received; this
    /// class has no EventArgs base, so handlers get this plain object.
    /// </summary>
    public string variable;
    public string attribute;
    /// <summary>
    /// Typed as object because the callback hands over an untyped value; handlers must check or
    /// cast it themselves.
    /// </summary>
    public object value;

    public _DASCOGridEvents_ValueChangedEvent(string variable, string attribute, object value) {
      this.variable = variable;
      this.attribute = attribute;
      this.value = value;
    }

  }
    
  
    // Event class for CopyVarLiveLink
  public class _DASCOGridEvents_CopyVarLiveLinkEvent {
    /// <summary>
    /// Sole payload of the CopyVarLiveLink callback, stored unchanged.
    /// </summary>
    public string variable;

    public _DASCOGridEvents_CopyVarLiveLinkEvent(string variable) {
      this.variable = variable;
    }

  }
    
  
  /// <summary>
  /// ClassInterfaceType.None stops COM interop from generating a class interface, so the control
  /// reaches this sink only through the _DASCOGridEvents interface it implements.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  public class AxASCOGridEventMulticaster : ASCGridLib360._DASCOGridEvents {
    
    /// <summary>
    /// Owning host; every callback is routed to it, and it is also what subscribers receive as
    /// sender.
    /// </summary>
    private AxASCOGrid parent;

    public AxASCOGridEventMulticaster(AxASCOGrid parent) {
      this.parent = parent;
    }

    /// <summary>
    /// Called by the control through the connection point. Wraps the three arguments unchanged and
    /// hands them to the host, passing the host rather than this sink as sender so subscribers see
    /// the AxASCOGrid they attached to.
    /// </summary>
    public virtual void ValueChanged(string variable, string attribute, object value) {
      _DASCOGridEvents_ValueChangedEvent e = new _DASCOGridEvents_ValueChangedEvent(variable, attribute, value);
      parent.RaiseOnValueChanged(parent, e);
    }
        
    /// <summary>
    /// Same path as ValueChanged with one argument; if nobody has subscribed to the host's
    /// CopyVarLiveLink event the call ends there with no effect.
    /// </summary>
    public virtual void CopyVarLiveLink(string variable) {
      _DASCOGridEvents_CopyVarLiveLinkEvent e = new _DASCOGridEvents_CopyVarLiveLinkEvent(variable);
      parent.RaiseOnCopyVarLiveLink(parent, e);
    }
  }

  /// <summary>
  /// Handler signature for AxASCOGrid.ValueChanged; sender is the hosting control.
  /// </summary>
  public delegate void _DASCOGridEvents_ValueChangedEventHandler(object sender, _DASCOGridEvents_ValueChangedEvent e);

  public delegate void _DASCOGridEvents_CopyVarLiveLinkEventHandler(object sender, _DASCOGridEvents_CopyVarLiveLinkEvent e);

  
  /// <summary>
  /// DefaultEvent makes ValueChanged the event the designer wires on double-click; the Clsid
  /// attribute carries the same class identifier as the base constructor argument.
  /// </summary>
  [DefaultEvent("ValueChanged"), DesignTimeVisible(true), AxHost.Clsid("{00360002-d509-4a53-ae05-f52ffd0e2008}")]
   public class AxASCOGrid : AxHost {
    /// <summary>
    /// Typed interface of the live control; null until AttachInterfaces succeeds, and each
    /// forwarding member checks it before use.
    /// </summary>
    private ASCGridLib360._DASCOGrid ocx;
    
    /// <summary>
    /// Kept in a field so the sink object the control calls into stays referenced while the
    /// connection exists.
    /// </summary>
    private AxASCOGridEventMulticaster eventMulticaster;
    /// <summary>
    /// Connection between the control's event source and eventMulticaster; set by CreateSink and
    /// disconnected by DetachSink.
    /// </summary>
    private AxHost.ConnectionPointCookie cookie;

    /// <summary>
    /// AxHost uses this class identifier string to create the COM control; it must stay equal to
    /// the Clsid attribute on the class.
    /// </summary>
    public AxASCOGrid() : base("00360002-d509-4a53-ae05-f52ffd0e2008") {
    }

    /// <summary>
    /// Hidden keeps the designer from writing this property into initialisation code, where reading
    /// it before the control exists would throw; DispId ties it to the control's dispatch member.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1)]
    public virtual string ObjectName {
      // Throws with PropertyGet as the kind while ocx is null, that is before AttachInterfaces has
      // stored the control or when its cast failed; otherwise returns the control's value
      // directly.
      get {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("ObjectName", AxHost.ActiveXInvokeKind.PropertyGet);
        }
        return ocx.ObjectName;
      }
      set {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("ObjectName", AxHost.ActiveXInvokeKind.PropertySet);
        }
        ocx.ObjectName = value;
      }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(2)]
    public virtual object Simulation {
      get {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("Simulation", AxHost.ActiveXInvokeKind.PropertyGet);
        }
        return ocx.Simulation;
      }
      set {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("Simulation", AxHost.ActiveXInvokeKind.PropertySet);
        }
        ocx.Simulation = value;
      }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(3)]
    public virtual int GridType {
      get {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("GridType", AxHost.ActiveXInvokeKind.PropertyGet);
        }
        return ocx.GridType;
      }
      set {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("GridType", AxHost.ActiveXInvokeKind.PropertySet);
        }
        ocx.GridType = value;
      }
    }
    
    /// <summary>
    /// Browsable(false) additionally hides this interface-typed property from the Properties
    /// window.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DispId(5)]
    public virtual ASCGridLib360.IASCStyleSheetManager StyleSheetMgr {
      get {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("StyleSheetMgr", AxHost.ActiveXInvokeKind.PropertyGet);
        }
        return ocx.StyleSheetMgr;
      }
      set {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("StyleSheetMgr", AxHost.ActiveXInvokeKind.PropertySet);
        }
        ocx.StyleSheetMgr = value;
      }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(6)]
    public virtual int StyleSheetMgrHandle {
      get {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("StyleSheetMgrHandle", AxHost.ActiveXInvokeKind.PropertyGet);
        }
        return ocx.StyleSheetMgrHandle;
      }
      set {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("StyleSheetMgrHandle", AxHost.ActiveXInvokeKind.PropertySet);
        }
        ocx.StyleSheetMgrHandle = value;
      }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(7)]
    public virtual int SimulationHandle {
      get {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("SimulationHandle", AxHost.ActiveXInvokeKind.PropertyGet);
        }
        return ocx.SimulationHandle;
      }
      set {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("SimulationHandle", AxHost.ActiveXInvokeKind.PropertySet);
        }
        ocx.SimulationHandle = value;
      }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(8)]
    public virtual string PortName {
      get {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("PortName", AxHost.ActiveXInvokeKind.PropertyGet);
        }
        return ocx.PortName;
      }
      set {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("PortName", AxHost.ActiveXInvokeKind.PropertySet);
        }
        ocx.PortName = value;
      }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(9)]
    public virtual string CasePath {
      get {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("CasePath", AxHost.ActiveXInvokeKind.PropertyGet);
        }
        return ocx.CasePath;
      }
      set {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("CasePath", AxHost.ActiveXInvokeKind.PropertySet);
        }
        ocx.CasePath = value;
      }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(10)]
    public virtual string CxsMonikerPrefix {
      get {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("CxsMonikerPrefix", AxHost.ActiveXInvokeKind.PropertyGet);
        }
        return ocx.CxsMonikerPrefix;
      }
      set {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("CxsMonikerPrefix", AxHost.ActiveXInvokeKind.PropertySet);
        }
        ocx.CxsMonikerPrefix = value;
      }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(11)]
    public virtual string CxsProductName {
      get {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("CxsProductName", AxHost.ActiveXInvokeKind.PropertyGet);
        }
        return ocx.CxsProductName;
      }
      set {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("CxsProductName", AxHost.ActiveXInvokeKind.PropertySet);
        }
        ocx.CxsProductName = value;
      }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(12)]
    public virtual string CxsProductVersion {
      get {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("CxsProductVersion", AxHost.ActiveXInvokeKind.PropertyGet);
        }
        return ocx.CxsProductVersion;
      }
      set {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("CxsProductVersion", AxHost.ActiveXInvokeKind.PropertySet);
        }
        ocx.CxsProductVersion = value;
      }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(13)]
    public virtual int GridLiveLinkCopy {
      get {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("GridLiveLinkCopy", AxHost.ActiveXInvokeKind.PropertyGet);
        }
        return ocx.GridLiveLinkCopy;
      }
      set {
        if (ocx == null) {
          throw new AxHost.InvalidActiveXStateException("GridLiveLinkCopy", AxHost.ActiveXInvokeKind.PropertySet);
        }
        ocx.GridLiveLinkCopy = value;
      }
    }
    
    /// <summary>
    /// Raised only through RaiseOnValueChanged, which the sink calls when the control fires its
    /// callback.
    /// </summary>
    public event _DASCOGridEvents_ValueChangedEventHandler ValueChanged;
    public event _DASCOGridEvents_CopyVarLiveLinkEventHandler CopyVarLiveLink;
    
    /// <summary>
    /// The null check reports MethodInvoke so the exception describes a method call rather than a
    /// property access.
    /// </summary>
    public virtual void AboutToClose() {
      if (ocx == null) {
        throw new AxHost.InvalidActiveXStateException("AboutToClose", AxHost.ActiveXInvokeKind.MethodInvoke);
      }
      ocx.AboutToClose();

    }
    
    /// <summary>
    /// When overridden in a derived class, creates the connection point and connects
    /// the event-multicaster to receive events from the ActiveX control.
    /// </summary>
    protected override void CreateSink() {
      // Builds the sink and connects it to ocx. Any exception is swallowed, so if ocx is null or
      // the connection cannot be made the host still works, but its two events never fire and
      // cookie stays unassigned.
      try {
        eventMulticaster = new AxASCOGridEventMulticaster(this);
        cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(ASCGridLib360._DASCOGridEvents));
      }
      catch (Exception) {
      }
    }
    
    /// <summary>
    /// When overridden in a derived class, disconnects the event-multicaster from receiving
    /// events from the ActiveX control and releases the connection point.
    /// </summary>
    protected override void DetachSink() {
      try {
        // Any exception, including one from a cookie that was never created, is swallowed so
        // AxHost teardown continues.
        cookie.Disconnect();
      }
      catch (Exception) {
      }
    }
    
    /// <summary>
    /// Obtains the interop interface of the hosted ActiveX control.
    /// </summary>
    protected override void AttachInterfaces() {
      try {
        // GetOcx returns the raw control object and the cast fills ocx. A failed cast is swallowed
        // and leaves ocx null, which makes every property and AboutToClose throw and leaves
        // CreateSink with no event source.
        ocx = (ASCGridLib360._DASCOGrid) this.GetOcx();
      }
      catch (Exception) {
      }
    }
    
    /// <summary>
    /// Internal so the sink in this assembly can raise the event; with no handler attached the
    /// check skips the call and the callback is dropped.
    /// </summary>
    internal void RaiseOnValueChanged(object sender, _DASCOGridEvents_ValueChangedEvent e) {
      if (ValueChanged != null) {
        ValueChanged(sender, e);
      }
    }
    
    /// <summary>
    /// Same pattern as RaiseOnValueChanged for the single-argument callback.
    /// </summary>
    internal void RaiseOnCopyVarLiveLink(object sender, _DASCOGridEvents_CopyVarLiveLinkEvent e) {
      if (CopyVarLiveLink != null) {
        CopyVarLiveLink(sender, e);
      }
    }
  }
}
