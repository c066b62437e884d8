// Stand-in for CommunityToolkit.Maui's EventToCommandBehavior (NuGet package, not served here):
// subscribes by reflection to the attached view's event named EventName and runs Command each time
// it is raised.
using System.Reflection;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Behaviors;

public class EventToCommandBehavior : Behavior<VisualElement>
{
	public static readonly BindableProperty EventNameProperty =
		BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

	public static readonly BindableProperty CommandProperty =
		BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

	public static readonly BindableProperty CommandParameterProperty =
		BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

	static readonly MethodInfo onEventMethod =
		typeof(EventToCommandBehavior).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic)!;

	VisualElement? associatedObject;
	EventInfo? eventInfo;
	Delegate? handler;

	/// <summary>Name of the attached view's event that runs the command.</summary>
	public string? EventName
	{
		get => (string?)GetValue(EventNameProperty);
		set => SetValue(EventNameProperty, value);
	}

	public ICommand? Command
	{
		get => (ICommand?)GetValue(CommandProperty);
		set => SetValue(CommandProperty, value);
	}

	/// <summary>Passed to the command; when null the event's arguments are passed instead.</summary>
	public object? CommandParameter
	{
		get => GetValue(CommandParameterProperty);
		set => SetValue(CommandParameterProperty, value);
	}

	protected override void OnAttachedTo(VisualElement bindable)
	{
		base.OnAttachedTo(bindable);
		associatedObject = bindable;
		// Behaviors do not inherit a binding context, so this one follows the view's, which lets
		// Command bind to the view's view model.
		SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: bindable));
		Subscribe();
	}

	protected override void OnDetachingFrom(VisualElement bindable)
	{
		Unsubscribe();
		RemoveBinding(BindingContextProperty);
		associatedObject = null;
		base.OnDetachingFrom(bindable);
	}

	protected override void OnPropertyChanged(string? propertyName = null)
	{
		base.OnPropertyChanged(propertyName);
		if (propertyName == nameof(EventName) && associatedObject != null)
		{
			Unsubscribe();
			Subscribe();
		}
	}

	/// <summary>What the command receives for one raising of the event.</summary>
	protected virtual object? ResolveParameter(EventArgs eventArgs) => CommandParameter ?? eventArgs;

	void Subscribe()
	{
		if (associatedObject == null || string.IsNullOrEmpty(EventName))
			return;
		eventInfo = associatedObject.GetType().GetRuntimeEvent(EventName)
			?? throw new ArgumentException($"{associatedObject.GetType().Name} has no event named {EventName}.");
		handler = Delegate.CreateDelegate(eventInfo.EventHandlerType!, this, onEventMethod);
		eventInfo.AddEventHandler(associatedObject, handler);
	}

	void Unsubscribe()
	{
		if (eventInfo != null && handler != null && associatedObject != null)
			eventInfo.RemoveEventHandler(associatedObject, handler);
		eventInfo = null;
		handler = null;
	}

	void OnEvent(object? sender, EventArgs eventArgs)
	{
		var parameter = ResolveParameter(eventArgs);
		var command = Command;
		if (command?.CanExecute(parameter) == true)
			command.Execute(parameter);
	}
}

/// <summary>
/// Passes the event's arguments to the command as <typeparamref name="TType"/> (set in XAML with
/// x:TypeArguments).
/// </summary>
public class EventToCommandBehavior<TType> : EventToCommandBehavior
{
	protected override object? ResolveParameter(EventArgs eventArgs) =>
		CommandParameter ?? (eventArgs is TType typed ? typed : default);
}
