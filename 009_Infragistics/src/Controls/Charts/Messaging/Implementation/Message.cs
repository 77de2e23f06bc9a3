/*
 * Defines the messages passed between chart parts and the two small registries that route them.
 * Every message derives from Message, usually through one of four empty base kinds (configuration,
 * interaction, model update and rendering), and carries its data in settable properties.
 * MessageHandler maps a message's exact runtime type to one callback and invokes it when a message
 * arrives. ServiceProvider maps string keys to service objects. The ToString overrides print a
 * name followed by the message's fields in brackets.
 */
namespace Infragistics.Controls.Charts.Messaging.Implementation
{
	internal class LabelSizeChangedMessage : InteractionMessage
	{
		public int SliceIndex { get; set; }
		public Portable.Size NewSize { get; set; }
		public Portable.Size OldSize { get; set; }
		public bool IsOuter { get; set; }
	}

	internal class RenderOuterLabelMessage : RenderingMessage
	{
		private object _label;
		public object Label
		{
			get { return _label; }
			set { _label = value; }
		}

		private Portable.Point _position;
		public Portable.Point Position
		{
			get { return _position; }
			set { _position = value; }
		}

		private double _outerLabelWidth;
		public double OuterLabelWidth
		{
			get { return _outerLabelWidth; }
			set { _outerLabelWidth = value; }
		}
		public override string ToString()
		{
			// Label.ToString() is called directly, so Label must be non-null before this message
			// is printed.
			return "RenderOuterLabelMessage[" + Label.ToString() + ", " + Position.ToString() + ", " + OuterLabelWidth + "]";
		}

		public Infragistics.Controls.Charts.Implementation.SliceInfo SliceInfo { get; set; }
	}

	internal class RenderSliceMessage : RenderingMessage
	{
		private Infragistics.Controls.Charts.Implementation.SliceAppearance _slice;
		public Infragistics.Controls.Charts.Implementation.SliceAppearance Slice
		{
			get { return _slice; }
			set { _slice = value; }
		}

		/// <summary>
		/// A public field rather than a property; a slice message asks for an outline thickness of
		/// 1 unless the sender changes it.
		/// </summary>
		public double OutlineThickness = 1;

		public override string ToString()
		{
			return "RenderSliceMessage[" + Slice.ToString() + "]";
		}
	}

	internal class SelectedItemsChangedMessage : ModelUpdateMessage
	{
		private int[] _selectedItems;
		public int[] SelectedItems
		{
			get { return _selectedItems; }
			set { _selectedItems = value; }
		}
		public override string ToString()
		{
			// Indices are appended with no separator, so SelectedItems {1, 12} prints as
			// SelectedItemsChangedMessage[112]; a null array throws in the foreach.
			string sres = "SelectedItemsChangedMessage[";
			foreach (int it in SelectedItems)
			{
				sres += it.ToString();
			}

			sres += "]";
			return sres;

		}

	}

    internal class SliceClickedMessage : ModelUpdateMessage
    {
        private int _index;
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        private object _item;
        public object Item
        {
            get { return _item; }
            set { _item = value; }
        }
        public override string ToString()
        {
            // Item.ToString() is called directly, so Item must be non-null here.
            return "SliceClickedMessage[" + Index.ToString() + ", " + Item.ToString() + "]";
        }

    }

	internal class UserSelectedItemsChangedMessage : ConfigurationMessage
	{
		private int[] _selectedItems;
		public int[] SelectedItems
		{
			get { return _selectedItems; }
			set { _selectedItems = value; }
		}
		public override string ToString()
		{
			// Same format as SelectedItemsChangedMessage, but the prefix drops the word Message:
			// {3, 4} prints as UserSelectedItemsChanged[34].
			string sres = "UserSelectedItemsChanged[";
			foreach (int it in SelectedItems)
			{
				sres += it.ToString();
			}

			sres += "]";
			return sres;

		}
	}

	internal class ClearMessage:RenderingMessage
	{

	}

	internal class ClearTooltipMessage : RenderingMessage
	{

	}

	internal class ConfigurationMessage : Message
	{

	}

	internal class DataUpdatedMessage : ConfigurationMessage
	{
		private Infragistics.Controls.Charts.Util.ItemsSourceAction _action;
		public Infragistics.Controls.Charts.Util.ItemsSourceAction Action
		{
			get { return _action; }
			set { _action = value; }
		}

		private int _position;
		public int Position
		{
			get { return _position; }
			set { _position = value; }
		}
		private int _count;
		public int Count
		{
			get { return _count; }
			set { _count = value; }
		}

		private string _propertyName;
		public string PropertyName
		{
			get { return _propertyName; }
			set { _propertyName = value; }
		}

		public override string ToString()
		{
			// PropertyName.ToString() is called directly, so PropertyName must be non-null for
			// this to print.
			return "DataUpdatedMessage[" + Action.ToString() + "," + Position.ToString() + ", " + Count.ToString() + ", " + PropertyName.ToString() + "]";
		}
	}

	internal class FrameRenderCompleteMessage : RenderingMessage
	{

	}

	internal class InteractionMessage : Message
	{

	}

	internal class Message
	{
		/// <summary>
		/// Falls back to the full type name, which is all the empty message classes print.
		/// </summary>
		public override string ToString()
		{
			return this.GetType().ToString();
		}
	}

	internal class MessageHandler
	{
		System.Collections.Generic.Dictionary<System.Type, MessageHandlerEventHandler> _dictionary = new System.Collections.Generic.Dictionary<System.Type, MessageHandlerEventHandler>();

		/// <summary>
		/// Dictionary.Add throws ArgumentException if the type already has a handler, so each type
		/// gets exactly one callback and a second registration fails instead of replacing the
		/// first.
		/// </summary>
		public void AddHandler(System.Type messageType, MessageHandlerEventHandler handler)
		{
			_dictionary.Add(messageType, handler);
		}

		/// <summary>
		/// Looks up the message's exact runtime type, so a handler registered for a base type such
		/// as RenderingMessage is not called for a RenderSliceMessage; a message with no handler is
		/// dropped without error.
		/// </summary>
		public void MessageReceived(Message m)
		{
			MessageHandlerEventHandler res;
			if (_dictionary.TryGetValue(m.GetType(), out res))
				res(m);
		}
	}

	internal class ModelUpdateMessage : Message
	{

	}

	internal class MouseButtonMessage : InteractionMessage
	{
		private MouseButtonAction _action;
		public MouseButtonAction Action
		{
			get { return _action; }
			set { _action = value; }
		}

		private MouseButtonType _type;
		public MouseButtonType Type
		{
			get { return _type; }
			set { _type = value; }
		}

		private Portable.Point _position;
		public Portable.Point Position
		{
			get { return _position; }
			set { _position = value; }
		}

        public Portable.Input.ModifierKeys Modifiers { get; set; }

		public override string ToString()
		{
			// Modifiers is not part of the printed text.
			return "MouseButtonMessage[" + Action.ToString() + ", " + Type.ToString() + ", " + Position.ToString() + "]";

		}
	}

	internal class MouseLeaveMessage : InteractionMessage
	{
		private Portable.Point _position;
		public Portable.Point Position
		{
			get { return _position; }
			set { _position = value; }
		}
		public override string ToString()
		{
			return "MouseLeaveMessage[" + Position.ToString() + "]";
		}

	}

	internal class MouseMoveMessage : InteractionMessage
	{
		private Portable.Point _position;
		public Portable.Point Position
		{
			get { return _position; }
			set { _position = value; }
		}

		public override string ToString()
		{
			return "MouseMoveMessage[" + Position.ToString() + "]";
		}
	}

	internal class PropertyChangedMessage : ConfigurationMessage
	{
		private string _propertyName;
		public string PropertyName
		{
			get { return _propertyName; }
			set { _propertyName = value; }
		}

		private object _oldValue;
		public object OldValue
		{
			get { return _oldValue; }
			set { _oldValue = value; }
		}

		private object _newValue;
		public object NewValue
		{
			get { return _newValue; }
			set { _newValue = value; }
		}
		public override string ToString()
		{
			// A null old or new value prints as the word null instead of throwing; PropertyName
			// gets no such guard.
			string oldvalue = "null";
			string newvalue = "null";
			if (OldValue != null)
			{
				oldvalue = OldValue.ToString();
			}
			if (NewValue != null)
			{
				newvalue = NewValue.ToString();
			}

			return "PropertyChangedMessage[" + PropertyName.ToString() + ", " + oldvalue + ", " + newvalue + "]";
		}
	}

	internal class RenderingMessage : Message
	{
		private string _areaId;
		public string AreaID
		{
			get { return _areaId; }
			set { _areaId = value; }
		}

		private bool _refreshRequired = false;
		public bool RefreshRequired
		{
			get { return _refreshRequired; }
			set { _refreshRequired = value; }
		}
	}

	internal class ServiceProvider
	{
		System.Collections.Generic.Dictionary<string, object> _dict = new System.Collections.Generic.Dictionary<string, object>();

		public void AddService(string key, object service)
		{
			// Uses the indexer, so adding an existing key replaces the earlier service rather than
			// throwing.
			_dict[key] = service;
		}

		public object GetService(string key)
		{
			// Throws KeyNotFoundException for a key that was never added; there is no path that
			// returns null for a missing key.
			return _dict[key];
		}
	}
}
