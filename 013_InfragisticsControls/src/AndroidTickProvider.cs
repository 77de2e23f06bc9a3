/*
 * Drives animations by coalescing frame requests. RequestFrame posts one Tick to the handler and
 * ignores further requests until that Tick runs. Tick calls every registered callback, not only
 * the one whose id asked.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.Collections.Generic;
using Infragistics.Core;

namespace Infragistics.Controls
{
	internal class AndroidTickProvider : Infragistics.Core.ITickProvider
	{
		private int _nextId;
		private Dictionary<int, Action> _tickingAnimations;
		private List<Action> _toCall = new List<Action>();

		private Android.OS.Handler _handler;
		private bool _framePending;
		public AndroidTickProvider()
		{
			_handler = new global::Android.OS.Handler();
			_tickingAnimations = new Dictionary<int, Action>();
		}

		/// <summary>
		/// Callbacks are snapshotted first, so one that sets up or tears down ticking does not
		/// change the dictionary mid-loop.
		/// </summary>
		private void Tick()
		{
			_framePending = false;

			_toCall.Clear();

			foreach (var act in _tickingAnimations.Values)
				_toCall.Add(act);

			for (int i = 0; i < _toCall.Count; i++)
				_toCall[i]();

			_toCall.Clear();
		}

		public int SetupTicking(System.Action callback)
		{
			int id = _nextId;
			_nextId++;
			_tickingAnimations[id] = callback;
			return id;
		}

		public void RequestFrame(int id)
		{
			if (_framePending) return;
			_framePending = true;
			_handler.Post(Tick);
		}

		/// <summary>
		/// An unknown id is a no-op; ids start at 0 and are never reused.
		/// </summary>
		public void TeardownTicking(int id)
		{
			if (_tickingAnimations.ContainsKey(id))
				_tickingAnimations.Remove(id);
		}
	}
}
