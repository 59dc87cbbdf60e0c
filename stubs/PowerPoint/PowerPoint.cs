// Stand-in for Microsoft PowerPoint and its interop assembly Microsoft.Office.Interop.PowerPoint:
// PowerPoint is a host program that can't run here. It holds the types and members that
// FormMain uses, under their published names, and what a PowerPoint user does to raise the
// events: open a presentation, begin and end its slide show, close it. Like the real COM server
// it is one running application: every ApplicationClass shares its presentations and handlers.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.PowerPoint
{
    public delegate void EApplication_SlideShowBeginEventHandler(SlideShowWindow Wn);
    public delegate void EApplication_SlideShowEndEventHandler(Presentation Pres);
    public delegate void EApplication_PresentationCloseEventHandler(Presentation Pres);

    public interface Application
    {
        Presentations Presentations { get; }
        event EApplication_SlideShowBeginEventHandler SlideShowBegin;
        event EApplication_SlideShowEndEventHandler SlideShowEnd;
        event EApplication_PresentationCloseEventHandler PresentationClose;
    }

    public class ApplicationClass : Application
    {
        private static readonly Presentations RunningPresentations = new Presentations();
        internal static EApplication_SlideShowBeginEventHandler OnSlideShowBegin;
        internal static EApplication_SlideShowEndEventHandler OnSlideShowEnd;
        internal static EApplication_PresentationCloseEventHandler OnPresentationClose;

        public Presentations Presentations
        {
            get { return RunningPresentations; }
        }

        public event EApplication_SlideShowBeginEventHandler SlideShowBegin
        {
            add { OnSlideShowBegin += value; }
            remove { OnSlideShowBegin -= value; }
        }

        public event EApplication_SlideShowEndEventHandler SlideShowEnd
        {
            add { OnSlideShowEnd += value; }
            remove { OnSlideShowEnd -= value; }
        }

        public event EApplication_PresentationCloseEventHandler PresentationClose
        {
            add { OnPresentationClose += value; }
            remove { OnPresentationClose -= value; }
        }
    }

    public class Presentations
    {
        internal readonly List<Presentation> Open = new List<Presentation>();

        public int Count
        {
            get { return Open.Count; }
        }

        /// <summary>Opens a new presentation.</summary>
        public Presentation Add()
        {
            Presentation Pres = new Presentation(this);
            Open.Add(Pres);
            return Pres;
        }
    }

    public class Presentation
    {
        private readonly Presentations Owner;

        internal Presentation(Presentations owner)
        {
            Owner = owner;
        }

        /// <summary>Begins the slide show.</summary>
        public SlideShowWindow RunSlideShow()
        {
            SlideShowWindow Wn = new SlideShowWindow();
            if (ApplicationClass.OnSlideShowBegin != null) ApplicationClass.OnSlideShowBegin(Wn);
            return Wn;
        }

        /// <summary>Ends the slide show.</summary>
        public void EndSlideShow()
        {
            if (ApplicationClass.OnSlideShowEnd != null) ApplicationClass.OnSlideShowEnd(this);
        }

        /// <summary>Closes the presentation; as in PowerPoint, the event comes while it is still open.</summary>
        public void Close()
        {
            if (ApplicationClass.OnPresentationClose != null) ApplicationClass.OnPresentationClose(this);
            Owner.Open.Remove(this);
        }
    }

    public class SlideShowWindow
    {
    }
}
