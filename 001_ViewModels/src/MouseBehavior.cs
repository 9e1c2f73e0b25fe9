/*
 * Adds two attached dependency properties to WPF elements: a Boolean switch and a Point that holds
 * the last mouse position over the element. MouseBehavior's static constructor makes
 * MouseBehaviorBindings register both properties, and InitState records how far registration has
 * got. Setting the switch to true subscribes a MousePositionUpdater to the element's MouseMove
 * through an observable. The subscription is stored per element in a shared table, and setting the
 * switch to false disposes it. Two NUnit tests on an STA thread check that positions are reported
 * and that reporting stops.
 */
using System;
using NUnit.Framework;
using NUnit.Framework.Constraints;
using System.Windows;
using System.Windows.Input;
using System.Threading;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Control;
using FsUnit;

namespace ViewModels {
  [Serializable]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public class MouseBehavior : FrameworkElement {
    internal static DependencyProperty mousePositionProperty;
    internal static DependencyProperty trackMouseProperty;
    /// <summary>
    /// Holds 0 before registration, 1 once MousePosition is registered and 2 once TrackMouse is
    /// registered; each getter checks its own threshold.
    /// </summary>
    internal static int InitState;
    public static DependencyProperty TrackMouseProperty {
      get {
        // Requires 2 because TrackMouse is registered second, after its change callback has been
        // built.
        if (Volatile.Read(ref MouseBehavior.InitState) < 2) {
          LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
        }
        return MouseBehavior.trackMouseProperty;
      }
    }

    public static DependencyProperty MousePositionProperty {
      get {
        // A value of 1 is enough here because MousePosition is registered first.
        if (Volatile.Read(ref MouseBehavior.InitState) < 1) {
          LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
        }
        return MouseBehavior.mousePositionProperty;
      }
    }

    /// <summary>
    /// Touching InitGuard runs MouseBehaviorBindings' explicit static constructor, so both
    /// properties are registered before any MouseBehavior static member returns.
    /// </summary>
    static MouseBehavior() {
      MouseBehaviorSupport.MouseBehaviorBindings.InitGuard = 0;
      _ = MouseBehaviorSupport.MouseBehaviorBindings.InitGuard;
    }
  }
}
namespace MouseBehaviorSupport {
  internal static class MouseBehaviorBindings {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int InitGuard;

    static MouseBehaviorBindings() {
      // Has no change callback, and its default is Point(), which is (0,0).
      ViewModels.MouseBehavior.mousePositionProperty = DependencyProperty.RegisterAttached("MousePosition", typeof(Point), typeof(ViewModels.MouseBehavior), new UIPropertyMetadata(new Point()));
      ViewModels.MouseBehavior.InitState = 1;
      // WPF calls PropertyChangedCallbackAdapter.Invoke, which passes both arguments to this
      // handler; with the default of false, nothing is subscribed until an element sets true.
      FSharpFunc<DependencyObject, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>> trackMouseChanged = new TrackMouseChangedHandler();
      ViewModels.MouseBehavior.trackMouseProperty = DependencyProperty.RegisterAttached("TrackMouse", typeof(bool), typeof(ViewModels.MouseBehavior), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(new PropertyChangedCallbackAdapter(trackMouseChanged).Invoke)));
      // Set last so the TrackMouse getter succeeds only after the property and its callback both
      // exist.
      ViewModels.MouseBehavior.InitState = 2;
    }

    [Serializable]
    internal class MousePositionUpdater : FSharpFunc<MouseEventArgs, Unit> {
      public FrameworkElement element;
      public override Unit Invoke(MouseEventArgs e) {
        // The position is taken relative to the same element whose MousePosition receives it.
        Point mousePosition = e.GetPosition(element);
        if (Volatile.Read(ref ViewModels.MouseBehavior.InitState) < 1) {
          LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
        }
        element.SetValue(ViewModels.MouseBehavior.mousePositionProperty, mousePosition);
        return null;
      }
      internal MousePositionUpdater(FrameworkElement element) {
        this.element = element;
      }
    }

    [Serializable]
    internal class MouseMoveSubscriber : FSharpFunc<MouseEventHandler, Unit> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FrameworkElement eventTarget;
      /// <summary>
      /// Used as the add half of the event that CreateEvent wraps, so subscribing to the observable
      /// attaches the handler to MouseMove.
      /// </summary>
      public override Unit Invoke(MouseEventHandler eventDelegate) {
        eventTarget.MouseMove += eventDelegate;
        return null;
      }
      internal MouseMoveSubscriber(FrameworkElement eventTarget) {
        this.eventTarget = eventTarget;
      }
    }

    [Serializable]
    internal class MouseMoveUnsubscriber : FSharpFunc<MouseEventHandler, Unit> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FrameworkElement eventTarget;
      /// <summary>
      /// Used as the remove half, so disposing the subscription detaches the handler.
      /// </summary>
      public override Unit Invoke(MouseEventHandler eventDelegate) {
        eventTarget.MouseMove -= eventDelegate;
        return null;
      }
      internal MouseMoveUnsubscriber(FrameworkElement eventTarget) {
        this.eventTarget = eventTarget;
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class MouseEventCallbackAdapter {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<MouseEventArgs, Unit>> callback;

      public MouseEventCallbackAdapter(FSharpFunc<object, FSharpFunc<MouseEventArgs, Unit>> callback) {
        this.callback = callback;
      }

      /// <summary>
      /// Gives the curried two-argument callback both sender and args in one call, matching the
      /// MouseEventHandler signature.
      /// </summary>
      internal void Invoke(object sender, MouseEventArgs e) {
        FSharpFunc<object, MouseEventArgs>.InvokeFast<Unit>(callback, sender, e);
      }
    }

    [Serializable]
    internal class MouseEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<MouseEventArgs, Unit>>, MouseEventHandler> {
      /// <summary>
      /// Lets CreateEvent turn an F# callback into a MouseEventHandler delegate that it can attach
      /// and detach.
      /// </summary>
      public override MouseEventHandler Invoke(FSharpFunc<object, FSharpFunc<MouseEventArgs, Unit>> callback) {
        return new MouseEventHandler(new MouseEventCallbackAdapter(callback).Invoke);
      }
    }

    [Serializable]
    internal class TrackMouseChangedHandler : OptimizedClosures.FSharpFunc<DependencyObject, DependencyPropertyChangedEventArgs, Unit> {
      public override Unit Invoke(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        // The cast throws InvalidCastException if TrackMouse is set on a DependencyObject that is
        // not a FrameworkElement.
        FrameworkElement element = (FrameworkElement) d;
        FSharpFunc<MouseEventArgs, Unit> mouseMoveCallback = new MousePositionUpdater(element);
        bool trackMouse = (bool) e.NewValue;
        if (trackMouse) {
          // Wraps MouseMove as an observable and subscribes the updater, so each move writes the
          // new position into MousePosition. The subscription is kept so that false removes it.
          subscriptions.Add(element, CommonExtensions.SubscribeToObservable<MouseEventArgs>(RuntimeHelpers.CreateEvent<MouseEventHandler, MouseEventArgs>(new MouseMoveSubscriber(element), new MouseMoveUnsubscriber(element), new MouseEventHandlerFactory()), mouseMoveCallback));
          return null;
        }
        else {
          // Setting false on an element that was never tracked finds no entry and does nothing;
          // the entry is removed before it is disposed.
          if (subscriptions.TryGetValue(element, out IDisposable subscription)) {
            subscriptions.Remove(element);
            subscription.Dispose();
          }
          return null;
        }
      }

      /// <summary>
      /// Keys are held weakly, so an entry does not keep its element alive; one table is shared by
      /// every element.
      /// </summary>
      internal static readonly System.Runtime.CompilerServices.ConditionalWeakTable<FrameworkElement, IDisposable> subscriptions = new System.Runtime.CompilerServices.ConditionalWeakTable<FrameworkElement, IDisposable>();

      internal TrackMouseChangedHandler() {}
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class PropertyChangedCallbackAdapter {
      public FSharpFunc<DependencyObject, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>> trackMouseChanged;

      public PropertyChangedCallbackAdapter(FSharpFunc<DependencyObject, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>> trackMouseChanged) {
        this.trackMouseChanged = trackMouseChanged;
      }

      /// <summary>
      /// Adapts the F# handler to the PropertyChangedCallback delegate shape that
      /// FrameworkPropertyMetadata requires.
      /// </summary>
      internal void Invoke(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        FSharpFunc<DependencyObject, DependencyPropertyChangedEventArgs>.InvokeFast<Unit>(trackMouseChanged, d, e);
      }
    }

    [Serializable]
    internal class PointEqualityMatcher : FSharpFunc<Point, EqualConstraint> {
      internal PointEqualityMatcher() {}

      /// <summary>
      /// Builds the FsUnit equality constraint that the tests pass to should for Point comparisons.
      /// </summary>
      public override EqualConstraint Invoke(Point x) {
        return TopLevelOperators.equal<Point>(x);
      }
    }
  }
}
namespace ViewModels {
  /// <summary>
  /// WPF elements must be created and used on an STA thread, hence the apartment attribute.
  /// </summary>
  [Serializable]
  [TestFixture]
  [Apartment(ApartmentState.STA)]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public class TestMouseBehavior {
    [Test]
    public void TrackingReportsMousePosition() {
      MyFrameworkElement element = new MyFrameworkElement();
      element.RenderSize = new Size(5, 10);
      element.SetValue(MouseBehavior.TrackMouseProperty, true);
      element.DoMouseMove();
      object mousePosition = element.GetValue(MouseBehavior.MousePositionProperty);
      // After one mouse move with tracking on, the stored position is expected to be (0,0).
      TopLevelOperators.should<Point, EqualConstraint>(new MouseBehaviorSupport.MouseBehaviorBindings.PointEqualityMatcher(), new Point(0, 0), mousePosition);
    }

    [Test]
    public void TrackingStopsWhenSwitchedOff() {
      MyFrameworkElement element = new MyFrameworkElement();
      // Seeding (3,4) first means any update after tracking is switched off would show up as a
      // different value.
      element.SetValue(MouseBehavior.MousePositionProperty, new Point(3, 4));
      element.SetValue(MouseBehavior.TrackMouseProperty, true);
      element.SetValue(MouseBehavior.TrackMouseProperty, false);
      element.DoMouseMove();
      // With tracking switched on and then off, the move must leave the seeded (3,4) unchanged.
      TopLevelOperators.should<Point, EqualConstraint>(new MouseBehaviorSupport.MouseBehaviorBindings.PointEqualityMatcher(), new Point(3, 4), element.GetValue(MouseBehavior.MousePositionProperty));
    }
  }
}
