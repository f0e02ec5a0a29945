using System;

namespace RepeatsApp.Models
{
    /// <summary>
    /// A page to open later: MyNav builds it with Activator.CreateInstance(PageType, Args), so Args
    /// must match one of the page's public constructors.
    /// </summary>
    public class NextPage
    {
        public NextPage(Type pageType, params object[] args)
        {
            PageType = pageType;
            Args = args;
        }

        public Type PageType { get; }

        public object[] Args { get; }
    }
}
