/*
 * Hosts a second ActiveX grid control, AxASCTabGrid, in Windows Forms with the same structure as
 * AxASCOGrid but against the _DASCTabGrid and _DASCTabGridEvents interfaces and its own class
 * identifier. AttachInterfaces casts the created control into ocx, which all properties and
 * AboutToClose forward to after a null check. CreateSink connects an AxASCTabGridEventMulticaster
 * to the control so its ValueChanged and CopyVarLiveLink callbacks become the host's .NET events,
 * and DetachSink disconnects it. The event and delegate types here are separate from the
 * AxASCOGrid ones, so handlers written for one host do not fit the other.
 */
namespace AxASCGridLib360 {
  using System;
  using System.Runtime.InteropServices;
  using System.ComponentModel;
  using System.Windows.Forms;
  

  // Event class for ValueChanged
	public class _DASCTabGridEvents_ValueChangedEvent {

		/// <summary>
		/// Variable argument of the control's ValueChanged callback, stored exactly as received.
		/// </summary>
		public string variable;
		public string attribute;
		/// <summary>
		/// Untyped value from the callback; handlers decide how to interpret it.
		/// </summary>
		public object value;

		public _DASCTabGridEvents_ValueChangedEvent(string variable, string attribute, object value) {
			this.variable = variable;
			this.attribute = attribute;
			this.value = value;
		}

	}
	

  // Event class for CopyVarLiveLink
	public class _DASCTabGridEvents_CopyVarLiveLinkEvent {

		/// <summary>
		/// Only payload carried by the CopyVarLiveLink callback.
		/// </summary>
		public string variable;

		public _DASCTabGridEvents_CopyVarLiveLinkEvent(string variable) {
			this.variable = variable;
		}

	}
	
  
  /// <summary>
  /// With no class interface generated, the control sees this sink only through _DASCTabGridEvents.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
	public class AxASCTabGridEventMulticaster : ASCGridLib360._DASCTabGridEvents {
		
		/// <summary>
		/// Host that receives every callback and is reported as sender.
		/// </summary>
		private AxASCTabGrid parent;

		public AxASCTabGridEventMulticaster(AxASCTabGrid parent) {
			this.parent = parent;
		}

		/// <summary>
		/// Entry point the control calls; packs the arguments into the event object and forwards
		/// them with the host as sender.
		/// </summary>
		public virtual void ValueChanged(string variable, string attribute, object value) {
      _DASCTabGridEvents_ValueChangedEvent e = new _DASCTabGridEvents_ValueChangedEvent(variable, attribute, value);
      parent.RaiseOnValueChanged(parent, e);
		}
				
		/// <summary>
		/// Forwards the single variable argument the same way; nothing happens if the host has no
		/// subscribers.
		/// </summary>
		public virtual void CopyVarLiveLink(string variable) {
      _DASCTabGridEvents_CopyVarLiveLinkEvent e = new _DASCTabGridEvents_CopyVarLiveLinkEvent(variable);
      parent.RaiseOnCopyVarLiveLink(parent, e);
		}
	}

  public delegate void _DASCTabGridEvents_ValueChangedEventHandler(object sender, _DASCTabGridEvents_ValueChangedEvent e);

  public delegate void _DASCTabGridEvents_CopyVarLiveLinkEventHandler(object sender, _DASCTabGridEvents_CopyVarLiveLinkEvent e);

  /// <summary>
  /// Class identifier differs from AxASCOGrid's, which is what makes AxHost create the other
  /// control.
  /// </summary>
  [DefaultEvent("ValueChanged"), DesignTimeVisible(true), AxHost.Clsid("{00360003-d509-4a53-ae05-f52ffd0e2008}")]
	public class AxASCTabGrid : AxHost {
		/// <summary>
		/// Null until AttachInterfaces stores the control; all members guard on it.
		/// </summary>
		private ASCGridLib360._DASCTabGrid ocx;
		
		/// <summary>
		/// Referenced here so the sink lives as long as the host.
		/// </summary>
		private AxASCTabGridEventMulticaster eventMulticaster;
		/// <summary>
		/// Set only when CreateSink connects successfully; DetachSink uses it to disconnect.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// Must match the Clsid attribute, since AxHost creates the control from this string.
		/// </summary>
		public AxASCTabGrid() : base("00360003-d509-4a53-ae05-f52ffd0e2008") {
		}

    /// <summary>
    /// Hidden serialisation keeps designer code from touching the control before it exists.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1)]
		public virtual string ObjectName {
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
    /// Also kept out of the Properties window by Browsable(false).
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(5), Browsable(false)]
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
    /// Fired only through RaiseOnValueChanged from the sink.
    /// </summary>
    public event _DASCTabGridEvents_ValueChangedEventHandler ValueChanged;
    public event _DASCTabGridEvents_CopyVarLiveLinkEventHandler CopyVarLiveLink;
		
    /// <summary>
    /// Throws InvalidActiveXStateException with MethodInvoke when the control is not attached,
    /// otherwise calls straight through.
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
      // Failures are swallowed; when ocx is null or the connection fails, the host keeps working
      // but raises no events.
      try {
        eventMulticaster = new AxASCTabGridEventMulticaster(this);
        cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(ASCGridLib360._DASCTabGridEvents));
      }
      catch (Exception) {
      }
    }
    
    /// <summary>
    /// When overridden in a derived class, disconnects the event-multicaster from receiving
    /// events from the ActiveX control and releases the connection point.
    /// </summary>
    protected override void DetachSink() {
      // Exceptions, including the one from an unassigned cookie, are swallowed so teardown goes
      // on.
      try {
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
        // A failed cast leaves ocx null, so later member access throws and CreateSink has nothing
        // to connect to.
        ocx = (ASCGridLib360._DASCTabGrid) this.GetOcx();
      }
      catch (Exception) {
      }
    }
    
    /// <summary>
    /// No handler attached means the callback is dropped here.
    /// </summary>
    internal void RaiseOnValueChanged(object sender, _DASCTabGridEvents_ValueChangedEvent e) {
      if (ValueChanged != null) {
        ValueChanged(sender, e);
      }
    }
    
    /// <summary>
    /// Same null-checked forwarding for CopyVarLiveLink.
    /// </summary>
    internal void RaiseOnCopyVarLiveLink(object sender, _DASCTabGridEvents_CopyVarLiveLinkEvent e) {
      if (CopyVarLiveLink != null) {
        CopyVarLiveLink(sender, e);
      }
    }
	}
}
