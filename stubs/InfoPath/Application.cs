// Stands in for Microsoft.Office.InfoPath.Application and Window: the running InfoPath and its active window
// showing one form.
namespace Microsoft.Office.InfoPath
{
    public class Application
    {
        public Application(XmlForm form)
        {
            ActiveWindow = new Window(form);
        }

        public Window ActiveWindow { get; private set; }
    }

    public class Window
    {
        public Window(XmlForm form)
        {
            XmlForm = form;
        }

        public XmlForm XmlForm { get; private set; }
    }
}
