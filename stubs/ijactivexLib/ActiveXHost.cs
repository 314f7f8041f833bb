// Stand-in for the host's part that AxHost and COM play on Windows: creating the control from the
// wrapper's CLSID and handing it to the wrapper, where AttachInterfaces would put it. Mono's AxHost
// never does either.
namespace ijactivexLib
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public static class ActiveXHost
    {
        /// <summary>
        /// Creates the stand-in control whose GUID is the wrapper's CLSID, sets it into the wrapper's
        /// private field ocx and returns it.
        /// </summary>
        public static IJActiveApplication Attach(AxHost wrapper)
        {
            AxHost.ClsidAttribute clsid = (AxHost.ClsidAttribute)Attribute.GetCustomAttribute(
                wrapper.GetType(), typeof(AxHost.ClsidAttribute));
            Type controlType = typeof(ActiveXHost).Assembly.GetTypes().Single(
                t => t.IsClass && t.GUID == new Guid(clsid.Value));
            IJActiveApplication control = (IJActiveApplication)Activator.CreateInstance(controlType);
            wrapper.GetType().GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(wrapper, control);
            return control;
        }
    }
}
