using System;
using System.Runtime.InteropServices;

namespace BrowserWrapperWinApp
{
    /// <summary>
    /// Declaration for IServiceProvider. 
    /// Registry objects through this interface enable
    /// customization of the underlying ActiveX control.
    /// </summary>
    [ComImport,
    Guid("6d5140c1-7436-11ce-8034-00aa006009fa"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(false)]
    public interface IServiceProvider
    {
        /// <summary>
        /// PreserveSig returns the HRESULT as an int instead of throwing, so callers must check for
        /// S_OK themselves.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [PreserveSig]
        int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject);
    }

    /// <summary>
    /// This interface lets you supply credentials to the WebBrowser.
    /// </summary>
    [ComImport,
    Guid("79eac9d0-baf9-11ce-8c82-00aa004ba90b"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(false)]
    public interface IAuthenticate
    {
        /// <summary>
        /// The pointers are in/out. The implementer returns a window handle and strings allocated
        /// for the browser to take ownership of, together with an HRESULT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [PreserveSig]
        int Authenticate(
          ref IntPtr phwnd,
          ref IntPtr pszUsername,
          ref IntPtr pszPassword);
    }

    /// <summary>
    /// Declaration for IOleClientSite, the site that an embedded control talks to.
    /// </summary>
    [ComImport,
    Guid("00000118-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(false)]
    public interface IOleClientSite
    {
        void SaveObject();
        void GetMoniker(UInt32 dwAssign, UInt32 dwWhichMoniker, object ppmk);
        void GetContainer(object ppContainer);
        void ShowObject();
        void OnShowWindow(bool fShow);
        void RequestNewObjectLayout();
    }

    /// <summary>
    /// Declaration for IOleObject, up to SetClientSite, its first method.
    /// </summary>
    [ComImport,
    Guid("00000112-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(false)]
    public interface IOleObject
    {
        void SetClientSite(IOleClientSite pClientSite);
    }
}
