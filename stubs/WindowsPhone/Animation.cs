// Stand-in for the phone's Silverlight runtime: the UI loop, DispatcherTimer and storyboards.
// One loop on the thread that runs the device: posted work, timers at their Interval in real time, and
// storyboards that set their animations' start values on Begin and their end values when each ends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace System.Windows.Threading
{
    internal static class UiLoop
    {
        private static readonly List<Action> frames = new List<Action>();
        private static readonly Queue<Action> posted = new Queue<Action>();

        // Posts work (e.g. WebClient's completion) back onto the loop.
        internal static readonly SynchronizationContext Context = new LoopContext();

        internal static void Reset()
        {
            frames.Clear();
            lock (posted) posted.Clear();
        }

        internal static void Every(Action frame, bool on)
        {
            frames.Remove(frame);
            if (on) frames.Add(frame);
        }

        internal static void Post(Action work)
        {
            lock (posted) posted.Enqueue(work);
        }

        // Runs the loop until done() holds.
        internal static void RunUntil(Func<bool> done)
        {
            SynchronizationContext.SetSynchronizationContext(Context);
            while (!done())
            {
                Action work;
                while (true)
                {
                    lock (posted) work = posted.Count > 0 ? posted.Dequeue() : null;
                    if (work == null) break;
                    work();
                }
                foreach (var frame in frames.ToArray())
                    if (frames.Contains(frame)) frame();
                Thread.Sleep(1);
            }
        }

        private class LoopContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => UiLoop.Post(() => d(state));
        }
    }

    public class DispatcherTimer
    {
        private DateTime next;

        public TimeSpan Interval { get; set; }

        public event EventHandler Tick;

        public void Start()
        {
            next = DateTime.Now + Interval;
            UiLoop.Every(Check, true);
        }

        public void Stop() => UiLoop.Every(Check, false);

        private void Check()
        {
            if (DateTime.Now < next) return;
            next = DateTime.Now + Interval;
            Tick?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace System.Windows.Media.Animation
{
    using System.Windows.Threading;

    public struct KeyTime
    {
        public TimeSpan TimeSpan { get; private set; }

        public static KeyTime FromTimeSpan(TimeSpan timeSpan) => new KeyTime { TimeSpan = timeSpan };
    }

    public class Timeline : DependencyObject
    {
        public Duration Duration { get; set; }

        public bool AutoReverse { get; set; }

        // The values this animation sets, each at its time from the storyboard's start.
        internal virtual IEnumerable<(TimeSpan at, object value)> Steps() { yield break; }
    }

    public class DoubleAnimation : Timeline
    {
        public double? From { get; set; }

        public double? To { get; set; }

        /// <summary>
        /// Only the From value at the start and the To value at the end are set, with nothing in
        /// between, unlike Silverlight, which moves the value smoothly every frame; with
        /// AutoReverse but no From this stub ends on To, where Silverlight returns to the value the
        /// property had before the animation.
        /// </summary>
        internal override IEnumerable<(TimeSpan at, object value)> Steps()
        {
            if (From.HasValue) yield return (TimeSpan.Zero, From.Value);
            if (AutoReverse)
                yield return (Duration.TimeSpan + Duration.TimeSpan, From ?? To);
            else
                yield return (Duration.TimeSpan, To);
        }
    }

    public class DiscreteObjectKeyFrame : DependencyObject
    {
        public KeyTime KeyTime { get; set; }

        public object Value { get; set; }
    }

    public class ObjectAnimationUsingKeyFrames : Timeline
    {
        public List<DiscreteObjectKeyFrame> KeyFrames { get; } = new List<DiscreteObjectKeyFrame>();

        internal override IEnumerable<(TimeSpan at, object value)> Steps() => KeyFrames.Select(k => (k.KeyTime.TimeSpan, k.Value));
    }

    public class Storyboard : Timeline
    {
        private List<(TimeSpan at, Action apply)> pending = new List<(TimeSpan, Action)>();
        private DateTime begun, pausedAt;
        private bool paused;

        public List<Timeline> Children { get; } = new List<Timeline>();

        public event EventHandler Completed;

        public static void SetTarget(Timeline timeline, DependencyObject target) => timeline.Attached["Storyboard.Target"] = target;

        public static void SetTargetName(Timeline timeline, string name) => timeline.Attached["Storyboard.TargetName"] = name;

        public static void SetTargetProperty(Timeline timeline, PropertyPath path) => timeline.Attached["Storyboard.TargetProperty"] = path;

        public void Begin()
        {
            pending = new List<(TimeSpan, Action)>();
            foreach (var child in Children)
            {
                var target = child.Attached.TryGetValue("Storyboard.Target", out var t) ? t
                    : NameScope[(string)child.Attached["Storyboard.TargetName"]];
                var path = ((PropertyPath)child.Attached["Storyboard.TargetProperty"]).Path.Trim('(', ')');
                foreach (var step in child.Steps())
                    pending.Add((step.at, () => Set(target, path, step.value)));
            }
            pending = pending.OrderBy(p => p.at).ToList();
            begun = DateTime.Now;
            paused = false;
            Apply();
            UiLoop.Every(Advance, true);
        }

        public void Pause()
        {
            if (paused) return;
            paused = true;
            pausedAt = DateTime.Now;
        }

        public void Resume()
        {
            if (!paused) return;
            paused = false;
            begun += DateTime.Now - pausedAt;
        }

        private void Advance()
        {
            if (paused || !Apply()) return;
            UiLoop.Every(Advance, false);
            Completed?.Invoke(this, EventArgs.Empty);
        }

        // Sets the values that are due; true once all are set.
        private bool Apply()
        {
            var elapsed = DateTime.Now - begun;
            while (pending.Count > 0 && pending[0].at <= elapsed)
            {
                var step = pending[0];
                pending.RemoveAt(0);
                step.apply();
            }
            return pending.Count == 0;
        }

        // "Width" or "(UIElement.Opacity)" name a property of the target; "(Canvas.Left)" an attached value.
        private static void Set(object target, string path, object value)
        {
            // The value is written into the property itself and stays there; Silverlight instead
            // lays an animated value over the property's own value.
            var property = target.GetType().GetProperty(path.Substring(path.LastIndexOf('.') + 1));
            if (property != null)
                property.SetValue(target, value);
            else
                ((DependencyObject)target).Attached[path] = value;
        }
    }
}
