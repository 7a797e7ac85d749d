// Stands in for the part of AxHost that mono lacks: attaching a created ActiveX control to its host.
namespace ASCGridLib360 {
  using System.Reflection;
  using System.Windows.Forms;

  public static class ActiveXSite {

    /// <summary>
    /// Does what AxHost does on Windows once it has created the control: the control becomes what
    /// GetOcx() returns, then the host's own AttachInterfaces() runs and decides whether it attaches.
    /// </summary>
    public static void Attach(AxHost host, object control) {
      BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
      typeof(AxHost).GetField("instance", flags).SetValue(host, control);
      typeof(AxHost).GetMethod("AttachInterfaces", flags).Invoke(host, null);
    }
  }
}
