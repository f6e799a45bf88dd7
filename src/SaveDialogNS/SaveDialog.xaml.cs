using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LightboxNS;
using Braveren.AppFramework.WPF;

namespace SaveDialogNS
{
	/// <summary>
	/// The save dialog
	/// </summary>
	public partial class SaveDialog : Lightbox
	{
		public static readonly RoutedCommand SaveCommand = new RoutedCommand();
		public static readonly RoutedCommand DontSaveCommand = new RoutedCommand();

		/// <summary>
		/// Stays true unless Save or Don't Save runs, so closing the dialog any other way, such as
		/// with Cancel, reads as canceled.
		/// </summary>
		private bool _wasCanceled = true;
		private bool _doSave = true;
		private bool _askForSaveName;
		private string _saveName;
		private bool _dragging = false;
				
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="askUserIfTheyWantToSave">true if the user should be asked if they want to save the project or not</param>
		/// <param name="currentName">the title of the project</param>
		/// <param name="askForSaveName">true if the user should be asked for a project name</param>
		public SaveDialog(bool askUserIfTheyWantToSave, string currentName, bool askForSaveName)
		{
			//bind commands
			CommandBindings.Add(new CommandBinding(SaveCommand, new ExecutedRoutedEventHandler(this.HandleSaveCommand)));
			CommandBindings.Add(new CommandBinding(DontSaveCommand, new ExecutedRoutedEventHandler(this.HandleDontSaveCommand)));
			
			// The commands are bound before the buttons exist; the buttons find them by routing up
			// to this element.
			InitializeComponent();

			// Mark the proper default button
			if (Save.IsDefault)
				Save.Focus();
			else if (DontSave.IsDefault)
				DontSave.Focus();
			else if (Cancel.IsDefault)
				Cancel.Focus();

			_saveName = currentName;
			_askForSaveName = askForSaveName;

			// Set the prompt text.
			PromptText.Text = StringTranslator.GetString("ElromexTools.SaveQuestion") + " " + currentName + "?";

			//if a name is requested and the user is not to be asked first, ask for the name now
			if (askForSaveName && !askUserIfTheyWantToSave)
			{
				ProceedToAskingForName();
			}
		}
		/// <summary>
		/// Has the user canceled the save process
		/// </summary>
		public bool WasCanceled
		{
			get { return _wasCanceled; }
		}

		/// <summary>
		/// True when Save was chosen, false for Don't Save; read WasCanceled first, since it stays
		/// true after a cancel.
		/// </summary>
		public bool DoSave
		{
			get { return _doSave; }
		}

		/// <summary>
		/// The name of the project 
		/// </summary>
		public string SaveName
		{
			get { return _saveName; }
		}
		
		/// <summary>
		/// Makes "don't save" disappear, asks for name.
		/// </summary>
		private void ProceedToAskingForName()
		{
			DontSave.Visibility = Visibility.Collapsed;
			PromptText.Text = "Please enter a name for the project:";
			NameBox.Visibility = Visibility.Visible;
			NameBox.Focus();
			// Resets to canceled because a Save click sets the flag false before it reaches this
			// step; without it, closing now would report a choice that was never made.
			_wasCanceled = true;
		}

		/// <summary>
		/// Handles when the Save button is clicked
		/// </summary>
		private void HandleSaveCommand(object sender, ExecutedRoutedEventArgs e)
		{
			_wasCanceled = false;
			_doSave = true;
			e.Handled = true;
			if (_askForSaveName)
			{
				// A first Save click, or one with an empty name box, only moves to the name step
				// and leaves the dialog open.
				if ((NameBox.Visibility == Visibility.Collapsed) || (NameBox.Text == ""))
				{
					ProceedToAskingForName();
					return;
				}
			}

			if (_askForSaveName)
			{
				// The typed name replaces the name passed in only when a name was asked for;
				// otherwise SaveName keeps the constructor's value.
				_saveName = NameBox.Text;
			}
			Close();
		}

		/// <summary>
		/// Handles when DontSave is clicked.
		/// </summary>
		private void HandleDontSaveCommand(object sender, ExecutedRoutedEventArgs e)
		{
			_wasCanceled = false;
			_doSave = false;
			e.Handled = true;

			Close();
		}

		#region "Moving Window"

		/// <summary>
		/// Mouse down to move window
		/// </summary>
		private void PART_WindowCaption_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			_dragging = true;
		}


		/// <summary>
		/// Mouse up to move window
		/// </summary>
		private void PART_WindowCaption_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			_dragging = false;
		}

		/// <summary>
		/// Handles actually making the window move.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			if (_dragging)
			{
				// A click that began on the caption is taken here and not passed to the base
				// class: it drags the window, and the flag is cleared for the next one.
				_dragging = false;
				DragMove();
			}
			else
			{
				base.OnMouseLeftButtonDown(e);
			}

		}
		#endregion
	}
}
