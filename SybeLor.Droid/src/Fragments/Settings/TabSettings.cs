 /*
  * Runs the settings screen, which has a language picker, an email field with live validation and
  * a newsletter opt-in, and keeps its state in LocalStorage. OnCreateView inflates the layout,
  * sets fonts and wires the spinner. It then calls InitSubscribe before InitEmail, because
  * InitEmail reads the checkbox, label and button that InitSubscribe looks up. Touching the email
  * field or confirming it sets requestedScroll. The scroll view's layout-change handler then reads
  * that value once and scrolls the screen.
  */
 using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using SybeLor.Droid.Classes;
using SybeLor.Droid.Classes.Data;
using SybeLor.Objects.Enums;
using Java.Lang;
using System;
using Android.Views.InputMethods;
using System.Text.RegularExpressions;
using Android.Text;
using Android.Content;

namespace SybeLor.Droid.Fragments.Settings
{
	/// <summary>
	/// The fragment is its own text watcher, editor-action listener and touch listener; InitEmail
	/// registers it on emailEditText.
	/// </summary>
	public class TabSettings : Fragment, ITextWatcher,TextView.IOnEditorActionListener,View.IOnTouchListener
	{
		CheckBox checkbox;
		Button subscribeButton;
		EditText emailEditText;
        ScrollView scrollView;
        TextView checkTextView;
        View view;

        /// <summary>
        /// Set to 1 by OnTouch to scroll to the email field, or 2 by OnEditorAction to scroll to
        /// the bottom; 0 and the initial -1 both mean no pending scroll.
        /// </summary>
        int requestedScroll = -1;
		
		public TabSettings() { }

		public override  View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			view = inflater.Inflate(Resource.Layout.TabSettings, container, false);
            MainHelper.ApplyFont(view, Resource.Id.languageTitleTextView, MainHelper.FONT_BOTON_MEDIUM);
            MainHelper.ApplyFont(view, Resource.Id.languageInfoTextView, MainHelper.FONT_HELVETICA_NEUE);
            MainHelper.ApplyFont(view, Resource.Id.emailTitleTextView, MainHelper.FONT_BOTON_MEDIUM);
            MainHelper.ApplyFont(view, Resource.Id.emailText, MainHelper.FONT_BOTON_MEDIUM);
            MainHelper.ApplyFont(view, Resource.Id.emailInfoTextView, MainHelper.FONT_HELVETICA_NEUE);
            MainHelper.ApplyFont(view, Resource.Id.newsletterTextView, MainHelper.FONT_BOTON_MEDIUM);
            MainHelper.ApplyFont(view, Resource.Id.allowToSendEmail, MainHelper.FONT_HELVETICA_NEUE);
            MainHelper.ApplyFont(view, Resource.Id.subscribeButton, MainHelper.FONT_BOTON_MEDIUM);

			Spinner spinner = view.FindViewById<Spinner>(Resource.Id.CultureSpinner);
		
			spinner.ItemSelected += new System.EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
			var adapter = ArrayAdapter.CreateFromResource(this.Activity, Resource.Array.culture_array, Android.Resource.Layout.SimpleSpinnerItem);
			adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
			spinner.Adapter = adapter;
			// Spinner positions start at 0 and culture ids at 1, so culture id 2 selects position
			// 1; if this fires ItemSelected, the handler sees the current culture and shows no
			// dialog.
			spinner.SetSelection((int)LocalizationExtensions.CULTURE_ID -1);
		
			InitSubscribe();
			InitEmail();

            scrollView = view.FindViewById<ScrollView>(Resource.Id.scrollView1);
            // The keyboard appearing or hiding changes the layout, which is when a scroll
            // requested by touch or editor action is carried out.
            scrollView.LayoutChange += scrollLayoutChanged;

			return view;
		}

		/// <summary>
		/// Posting defers the scroll until the layout pass finishes; Top - 10 leaves 10 pixels
		/// above the field, and resetting to 0 keeps later layout changes from scrolling again.
		/// </summary>
		private void scrollLayoutChanged(object sender, View.LayoutChangeEventArgs e)
		{
			if (requestedScroll == 1) 
            {
                scrollView.Post(new Java.Lang.Runnable(() => {
                    scrollView.ScrollTo(0, emailEditText.Top - 10);
                }));

                requestedScroll = 0;
            }
            else
                if(requestedScroll == 2)
                {
                    scrollView.Post(new Java.Lang.Runnable(() =>
                    {
                        scrollView.FullScroll(FocusSearchDirection.Down);
                    }));

                    requestedScroll = 0;
                }
		}
			
        private void InitSubscribe()
        {			
            checkbox = (CheckBox)view.FindViewById(Resource.Id.agreeCheckBox);
            subscribeButton = (Button)view.FindViewById(Resource.Id.subscribeButton);
            checkTextView = view.FindViewById<TextView>(Resource.Id.allowToSendEmail);

            subscribeButton.Click += HandleSubscribeClick;
            checkbox.Click += HandleCheckboxClick;
            // The checkbox shows no text of its own; its label is the separate allowToSendEmail
            // view, which is enabled and disabled together with it.
            checkbox.Text = string.Empty;
        }	
			
		private void InitEmail()
        {
			emailEditText = view.FindViewById<EditText>(Resource.Id.emailText);	
			
			emailEditText.AddTextChangedListener(this);
			emailEditText.SetOnEditorActionListener(this);
			emailEditText.SetOnTouchListener(this);

			// With a stored email, the opt-in section is hidden if already subscribed; otherwise
			// it is shown unchecked, with the button still in its layout default state.
			LocalStorage localStorage = new LocalStorage(this.Activity);
			if(localStorage.Email != string.Empty)
            {
				emailEditText.Text = localStorage.Email;
				
				if(localStorage.IsSubscribedToNewsletter)
				{
					ShowSubscribe(false);			
				}
				else
				{
					checkbox.Checked = false;
					ShowSubscribe(true);			
				}
			}
			else
			{
				// With no stored email, the section is visible but disabled until OnEditorAction
				// accepts an address.
				ShowSubscribe(true);
				checkbox.Enabled = false;
                checkTextView.Enabled = false;
				subscribeButton.Enabled = false;
			}
		}

		/// <summary>
		/// Disabling the controls stops a second subscribe; the section stays visible until the
		/// view is rebuilt, when InitEmail hides it.
		/// </summary>
		private void HandleSubscribeClick(object sender, EventArgs e)
		{	
			LocalStorage localStorage = new LocalStorage (this.Activity);
			localStorage.IsSubscribedToNewsletter = true;

			checkbox.Enabled = false;
            checkTextView.Enabled = false;
			subscribeButton.Enabled = false;
		}
		
		/// <summary>
		/// Gone removes the opt-in row, button and title from the layout entirely, not just from
		/// sight.
		/// </summary>
		private void ShowSubscribe(bool isShow)
        {
			LinearLayout linear = view.FindViewById<LinearLayout>(Resource.Id.linearLayout4);
			TextView newsletterTextView = view.FindViewById<TextView>(Resource.Id.newsletterTextView);

			if(isShow){
				linear.Visibility = ViewStates.Visible;
				subscribeButton.Visibility = ViewStates.Visible;
				newsletterTextView.Visibility = ViewStates.Visible;
			}
			else{
				linear.Visibility = ViewStates.Gone;
				subscribeButton.Visibility = ViewStates.Gone;
				newsletterTextView.Visibility = ViewStates.Gone;
			}
		}

		private void spinner_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
		{
			Spinner spinner = (Spinner)sender;
			// This is the inverse of the mapping in OnCreateView, so position 0 is culture 1.
			CultureEnum culture = (CultureEnum)(spinner.SelectedItemPosition + 1);
		
			// Selecting the current culture does nothing; another culture asks for confirmation
			// first.
			if(culture != LocalizationExtensions.CULTURE_ID){
				
				AlertDialog.Builder builder = new AlertDialog.Builder(this.Activity);
				builder.SetMessage(Resource.String.Language_AlertDialog_Message);
				builder.SetTitle(Resource.String.Language_AlertDialog_Title);
				builder.SetPositiveButton(
					Resource.String.Language_AlertDialog_Ok_Button, 
					(dialogSender, dialogEventArgs) => 
					{
				    	 LocalizationExtensions.SwitchCulture(culture);
					});
				
				builder.SetNegativeButton(
					Resource.String.Language_AlertDialog_Cancenl_Button,
					(dialogSender, dialogEventArgs) => 
					{
						// Cancelling moves the spinner back to the active culture, which then
						// matches and raises no dialog.
						spinner.SetSelection((int)LocalizationExtensions.CULTURE_ID - 1);
					});
	
				var dialog = builder.Create();
				dialog.Show();
			}
		}

        public override void  OnStart()
        {
            base.OnStart();

            ActionBarHelper.SetActionBarTitle(this.Activity.ActionBar, GetString(Resource.String.Settings_ActionBar_Title));
        }

        public override void OnStop()
        {
            base.OnStop();
            // Hides any keyboard left open when the screen is no longer visible.
            HideSoftKeyboard();
        }

		/// <summary>
		/// The subscribe button is usable only while the consent box is ticked.
		/// </summary>
		private void HandleCheckboxClick (object sender, EventArgs e)
		{			
			if (checkbox.Checked)
				subscribeButton.Enabled = true;
			else
				subscribeButton.Enabled = false;

		}

        /// <summary>
        /// Revalidates the whole text after every change; because empty text counts as valid,
        /// clearing the field removes the error.
        /// </summary>
        public void AfterTextChanged(IEditable s)
        {
            if (isValidEmail(emailEditText.Text))
            {
                emailEditText.SetError(null, null);
            }
            else
            {
                string error = GetString(Resource.String.ErrorEmailMessage);

                emailEditText.Error = error;             
            }
        }

		public void BeforeTextChanged (Java.Lang.ICharSequence s, int start, int count, int after)
		{
		}

		public void OnTextChanged (Java.Lang.ICharSequence s, int start, int before, int count)
		{
		}

		public bool OnEditorAction(TextView v, Android.Views.InputMethods.ImeAction actionId, KeyEvent e)
		{
			// Accepts the Done action, or Enter from a hardware key reported as ImeNull on key
			// down; e is read only in the ImeNull case.
			if (((actionId == ImeAction.ImeNull && e.Action == KeyEventActions.Down) || (actionId == ImeAction.Done)))
			{
				if (isValidEmail(emailEditText.Text))
                {
					LocalStorage localStorage = new LocalStorage (this.Activity);

					// A new non-empty address resets the opt-in: the section is shown and enabled,
					// the box is unticked and the button stays off until the box is ticked.
					if (localStorage.Email != emailEditText.Text && emailEditText.Text != string.Empty)
                    {
						ShowSubscribe(true);
						checkbox.Enabled = true;
                        checkTextView.Enabled = true;
						checkbox.Checked = false;
						subscribeButton.Enabled = false;
					}
					
					// An empty field also passes validation, so an empty address is stored too.
					localStorage.Email = emailEditText.Text;
                    emailEditText.SetCursorVisible (false);

					HideSoftKeyboard();

                    // Hiding the keyboard changes the layout, which triggers the scroll to the
                    // bottom.
                    requestedScroll = 2;
				}
			}
			// Returns true in every case, invalid input included, so the action is always treated
			// as handled.
			return true;
		}

		private bool isValidEmail(string email)
		{
            if (email == string.Empty)
            {
                return true;
            }
			Regex regex = new Regex(@"^[A-Z0-9a-z._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,}$");

			return regex.IsMatch(email);
		}

		/// <summary>
		/// Returning true consumes the touch, so the cursor position, keyboard and focus are set
		/// here by hand, with the cursor put at the end of the text.
		/// </summary>
		public bool OnTouch(View v, MotionEvent e)
		{
			emailEditText.SetCursorVisible(true);
			emailEditText.SetSelection(emailEditText.Text.Length);

			ShowSoftKeyboard();
			emailEditText.RequestFocus ();
            requestedScroll = 1;

            return true;
		}

		private void ShowSoftKeyboard()
		{
			InputMethodManager inputManager = (InputMethodManager)this.Activity.GetSystemService(Context.InputMethodService);
			// Forced opens the keyboard even though the request comes from code rather than the
			// user tapping the field.
			inputManager.ShowSoftInput (emailEditText, ShowFlags.Forced);
		}

		private void HideSoftKeyboard()
		{
			InputMethodManager inputManager = (InputMethodManager)this.Activity.GetSystemService(Context.InputMethodService);
			// The keyboard is hidden through the focused view's window token, so nothing is done
			// when no view has focus.
			if (this.Activity.CurrentFocus != null)
				inputManager.HideSoftInputFromWindow(this.Activity.CurrentFocus.WindowToken, HideSoftInputFlags.None);
		}
	}
}
