/*
 * A WPF wizard page that builds a new reading from several steps: choosing how many cards, picking
 * a deck source for each card, entering a title and owner, reviewing a summary, and finally
 * saving. The step index drives everything: the Back and Next handlers change it, then ShowStep
 * redraws the panels and markers and runs that step's work, and UpdateButtons enables Next only
 * when the current step's input is complete. The per-card list is created when step 0 is shown and
 * filled one entry per Next press on step 1. At step 4 the collected record and card list are
 * handed to a new document window and the hosting WinForms form is closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace App
{
	public sealed partial class ReadingWizardPage : UserControl
	{
		/// <summary>
		/// Wizard position: 0 count, 1 decks per card, 2 title and owner, 3 summary, 4 save; Next
		/// can raise it to at most 5.
		/// </summary>
		private int currentStep = 0;

		/// <summary>
		/// One entry per card, in the order added; null until ShowStep first runs step 0, which
		/// replaces it with an empty list each time.
		/// </summary>
		private List<WorkspaceItem> cardItems;

		public ReadingWizardPage()
		{
			InitializeComponent();
			BackButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635227894))));
			NextButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635227807))));
			if (AppHelper.MainWindow != null)
			{
				// Repaints the frame border whenever the theme settings change, so it follows the
				// stored colour.
				AppHelper.MainWindow.GetSpreadForm().AddThemeChanged(new EventHandler(OnColorSettingsChanged));
			}
			ApplyBorderColor();
		}

		private void OnColorSettingsChanged(Object sender, EventArgs e)
		{
			ApplyBorderColor();
		}

		/// <summary>
		/// Reads the border colour setting as an ARGB integer, with DarkSlateGray as the default;
		/// any failure leaves the current brush unchanged.
		/// </summary>
		private void ApplyBorderColor()
		{
			try
			{
				string defaultColor = System.Drawing.Color.DarkSlateGray.ToArgb().ToString();
				Color borderColor = WpfInteropHelper.ToMediaColor(System.Drawing.Color.FromArgb(AppHelper.ToInt(SettingsStore.GetValue(StringLookup.Get(1635225788), defaultColor))));
				FrameBorder.BorderBrush = new SolidColorBrush(borderColor);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The named deck and the file deck are exclusive: choosing a name clears any chosen file
		/// path. An empty selection, such as a cancelled dialog, keeps the earlier choice.
		/// </summary>
		private void PickNameButton_Click(Object sender, RoutedEventArgs e)
		{
			try
			{
				Mouse.OverrideCursor = Cursors.Wait;
				TreeForm dialog = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.Decks);
				dialog.ShowDialog();
				string selected = dialog.GetSelectedPath();
				if (selected != string.Empty)
				{
					SelectedNameText.Text = selected;
					SelectedPathText.Text = string.Empty;
				}
				UpdateButtons();
			}
			catch (Exception ex)
			{
				AppHelper.ShowError(GetHostForm(), ex.Message);
			}
			finally
			{
				Mouse.OverrideCursor = null;
			}
		}

		/// <summary>
		/// Loads the chosen deck file to read which deck it belongs to before accepting it; on
		/// acceptance the named-deck text is cleared.
		/// </summary>
		private void PickFileButton_Click(Object sender, RoutedEventArgs e)
		{
			try
			{
				Mouse.OverrideCursor = Cursors.Wait;
				TreeForm dialog = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.DeckFiles);
				dialog.ShowDialog();
				if (dialog.GetSelectedPath() != string.Empty)
				{
					string selected = dialog.GetSelectedPath();
					DeckLoader loader = new DeckLoader();
					// The selected deck file is resolved relative to GetStacksFolder().
					string deckFile = AppHelper.GetStacksFolder() + Path.DirectorySeparatorChar + selected;
					loader.Load(deckFile);
					loader.GetSourceKind();
					string deckName = loader.GetDeckFolder();
					// A deck file that names a deck whose folder does not exist under GetDecksFolder() is
					// rejected, and the earlier selection is kept. A file whose deck name is empty
					// is accepted.
					if (deckName != string.Empty)
					{
						string deckFolder = AppHelper.GetDecksFolder() + Path.DirectorySeparatorChar + deckName;
						if (!Directory.Exists(deckFolder))
						{
							string message = Localizer.Translate(StringLookup.Get(1635227040));
							message = message.Replace(StringLookup.Get(1635226022), deckName);
							AppHelper.ShowError(GetHostForm(), message);
							return;
						}
					}
					SelectedPathText.Text = selected;
					SelectedNameText.Text = string.Empty;
				}
				UpdateButtons();
			}
			catch (Exception ex)
			{
				AppHelper.ShowError(GetHostForm(), ex.Message);
			}
			finally
			{
				Mouse.OverrideCursor = null;
			}
		}

		/// <summary>
		/// Going back to step 0 makes ShowStep recreate the card list, so every card chosen so far
		/// is discarded.
		/// </summary>
		private void BackButton_Click(Object sender, RoutedEventArgs e)
		{
			if (currentStep > 0)
			{
				currentStep--;
				ShowStep();
			}
		}

		/// <summary>
		/// On step 1 each press records one card instead of moving on; the step advances only when
		/// the list reaches the card count. Example with 3 cards: presses add ranks 0, 1 and 2, the
		/// counter shows 2, then 3, and the third press moves to step 2.
		/// </summary>
		private void NextButton_Click(Object sender, RoutedEventArgs e)
		{
			if (currentStep == 1)
			{
				WorkspaceItem item = new WorkspaceItem();
				item.Rank = cardItems.Count;
				// With no deck chosen and the default unchecked, nothing is added and the step
				// stays the same.
				if (UseDefaultDeck.IsChecked == false && SelectedNameText.Text == string.Empty && SelectedPathText.Text == string.Empty)
				{
					Localizer.Translate(StringLookup.Get(1635250117));
					return;
				}
				// A card is added only while the list is shorter than the count; otherwise the
				// press just redraws the step.
				if (cardItems.Count < GetCardCount())
				{
					if (UseDefaultDeck.IsChecked.GetValueOrDefault())
					{
						item.SetFolderPath(AppHelper.GetDefaultDeckFolder());
					}
					else if (UseNamedDeck.IsChecked.GetValueOrDefault())
					{
						item.SetFolderPath(SelectedNameText.Text);
					}
					else if (UseFileDeck.IsChecked.GetValueOrDefault())
					{
						item.SetFilePath(SelectedPathText.Text);
					}
					cardItems.Add(item);
					string countText = Localizer.Translate(StringLookup.Get(1635250148));
					// Shows the number of the next card to choose, one above the count already
					// added.
					CardCountText.Text = countText.Replace(StringLookup.Get(1635226022), (cardItems.Count + 1).ToString());
					SelectedNameText.Text = string.Empty;
					SelectedPathText.Text = string.Empty;
					// Resetting to the default deck triggers ShowStep's rule below: once a card
					// exists the default is disabled, so the selection moves on to the named deck.
					UseDefaultDeck.IsChecked = true;
					if (cardItems.Count == GetCardCount())
					{
						currentStep++;
					}
				}
				ShowStep();
				return;
			}
			if (currentStep < 5)
			{
				currentStep++;
				ShowStep();
			}
		}

		/// <summary>
		/// Skipped in the designer and before the page has loaded, when the controls are not ready
		/// to be judged.
		/// </summary>
		private void UpdateButtons()
		{
			if (DesignerProperties.GetIsInDesignMode(this))
			{
				return;
			}
			if (!IsLoaded)
			{
				return;
			}
			if (currentStep == 0)
			{
				CustomCountBox.IsEnabled = OptionCustomCount.IsChecked.GetValueOrDefault();
				// Step 0 needs a positive count; a custom box that does not parse to a positive
				// number keeps Next disabled.
				NextButton.IsEnabled = GetCardCount() > 0;
			}
			else if (currentStep == 1)
			{
				PickNameButton.IsEnabled = UseNamedDeck.IsChecked.GetValueOrDefault();
				PickFileButton.IsEnabled = UseFileDeck.IsChecked.GetValueOrDefault();
				if (UseDefaultDeck.IsChecked.GetValueOrDefault())
				{
					// The default deck counts as valid only while it is enabled, which holds just
					// for the first card.
					NextButton.IsEnabled = UseDefaultDeck.IsEnabled;
				}
				else if (UseNamedDeck.IsChecked.GetValueOrDefault())
				{
					NextButton.IsEnabled = SelectedNameText.Text.Trim() != string.Empty;
				}
				else if (UseFileDeck.IsChecked.GetValueOrDefault())
				{
					NextButton.IsEnabled = SelectedPathText.Text.Trim() != string.Empty;
				}
			}
			else if (currentStep == 2)
			{
				// Both title and owner must be non-empty; unlike step 1 the text is not trimmed,
				// so spaces alone pass.
				NextButton.IsEnabled = TitleBox.Text != string.Empty && OwnerBox.Text != string.Empty;
			}
			else
			{
				NextButton.IsEnabled = true;
			}
			BackButton.IsEnabled = currentStep > 0;
		}

		/// <summary>
		/// Returns the WinForms form that owns this page, used as the owner for message and file
		/// dialogs.
		/// </summary>
		internal System.Windows.Forms.Form GetHostForm()
		{
			// Outside an ElementHost, or before the page has a window, the shell window of
			// AppHelper.MainWindow is used as the dialog owner.
			HwndSource hwndSource = (PresentationSource.FromVisual(this) as HwndSource);
			System.Windows.Forms.Form result;
			if (hwndSource == null)
			{
				result = AppHelper.MainWindow.GetSpreadForm();
			}
			else
			{
				System.Windows.Forms.Integration.ElementHost elementHost = (System.Windows.Forms.Control.FromChildHandle(hwndSource.Handle) as System.Windows.Forms.Integration.ElementHost);
				if (elementHost == null)
				{
					result = AppHelper.MainWindow.GetSpreadForm();
				}
				else
				{
					result = elementHost.FindForm();
				}
			}
			return result;
		}

		/// <summary>
		/// Returns 1 or 2 for the fixed options, otherwise the custom box parsed by
		/// AppHelper.ToInt. It also resets the custom box background, which is why ShowStep calls
		/// it without using the result.
		/// </summary>
		private int GetCardCount()
		{
			CustomCountBox.Background = Brushes.White;
			if (OptionOneCard.IsChecked.GetValueOrDefault())
			{
				return 1;
			}
			if (OptionTwoCards.IsChecked.GetValueOrDefault())
			{
				return 2;
			}
			int count = AppHelper.ToInt(CustomCountBox.Text);
			if (count == 0)
			{
				CustomCountBox.Background = Brushes.White;
			}
			return count;
		}

		private void CountOption_Changed(Object sender, RoutedEventArgs e)
		{
			UpdateButtons();
		}

		private void DeckOption_Checked(Object sender, RoutedEventArgs e)
		{
			UpdateButtons();
		}

		private void DeckOption_Unchecked(Object sender, RoutedEventArgs e)
		{
			UpdateButtons();
		}

		/// <summary>
		/// Redraws the step: markers, progress dots and panels, then the deck options, then the
		/// step's own work. UpdateButtons always runs at the end, even after an error or an early
		/// return.
		/// </summary>
		private void ShowStep()
		{
			try
			{
				StepMarker1.Visibility = currentStep == 0 ? Visibility.Visible : Visibility.Hidden;
				StepMarker2.Visibility = currentStep == 1 ? Visibility.Visible : Visibility.Hidden;
				StepMarker3.Visibility = currentStep == 2 ? Visibility.Visible : Visibility.Hidden;
				StepMarker4.Visibility = currentStep == 3 ? Visibility.Visible : Visibility.Hidden;
				System.Windows.Shapes.Ellipse[] dots = new System.Windows.Shapes.Ellipse[] { ProgressDot1, ProgressDot2, ProgressDot3, ProgressDot4 };
				Border[] panels = new Border[] { PanelStep1, PanelStep2, PanelStep3, PanelStep4 };
				// Dots up to and including the current step get the filled colour; later ones stay
				// grey. Only four panels exist, so from step 4 on none is shown and all dots are
				// filled.
				for (int i = 0; i < 4; i++)
				{
					if (i <= currentStep)
					{
						dots[i].Fill = new SolidColorBrush(Color.FromRgb(176, 239, 143));
					}
					else
					{
						dots[i].Fill = new SolidColorBrush(Color.FromRgb(224, 224, 224));
					}
					panels[i].Visibility = i == currentStep ? Visibility.Visible : Visibility.Collapsed;
				}
				GetCardCount();
				if (cardItems != null)
				{
					// Only the first card may use the default deck, and a deck file is offered
					// only after at least one card exists.
					UseFileDeck.IsEnabled = cardItems.Count > 0;
					UseDefaultDeck.IsEnabled = cardItems.Count == 0;
					if (!UseDefaultDeck.IsEnabled && UseDefaultDeck.IsChecked.GetValueOrDefault())
					{
						UseNamedDeck.IsChecked = true;
					}
				}
				else
				{
					UseFileDeck.IsEnabled = false;
					UseDefaultDeck.IsEnabled = true;
				}
				if (currentStep == 0)
				{
					HeaderText.Text = Localizer.Translate(StringLookup.Get(1635249943));
					cardItems = new List<WorkspaceItem>();
					CardCountText.Text = StringLookup.Get(1635249930);
				}
				else if (currentStep == 1)
				{
					HeaderText.Text = Localizer.Translate(StringLookup.Get(1635249975));
				}
				else if (currentStep == 2)
				{
					HeaderText.Text = Localizer.Translate(StringLookup.Get(1635249963));
					// The owner field is prefilled from the stored setting, falling back to the
					// current user name; step 4 stores it back.
					OwnerBox.Text = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635246919), Environment.UserName));
				}
				else if (currentStep == 3)
				{
					HeaderText.Text = Localizer.Translate(StringLookup.Get(1635249985));
					string separator = StringLookup.Get(1635228204);
					StringBuilder summary = new StringBuilder();
					summary.Append(Localizer.Translate(StringLookup.Get(1635250036)) + separator + TitleBox.Text);
					summary.Append(Environment.NewLine);
					summary.Append(Localizer.Translate(StringLookup.Get(1635250021)) + separator + OwnerBox.Text);
					summary.Append(Environment.NewLine);
					summary.Append(Localizer.Translate(StringLookup.Get(1635192984)) + separator + GetCardCount().ToString());
					summary.Append(Environment.NewLine);
					// One summary line per card, in the order added, showing the default-deck
					// label, the file name, or the deck folder name.
					foreach (WorkspaceItem item in cardItems)
					{
						// A card that uses the default deck is recognised by its folder path being
						// equal to GetDefaultDeckFolder().
						if (item.GetFolderPath() == AppHelper.GetDefaultDeckFolder())
						{
							summary.Append(Localizer.Translate(StringLookup.Get(1635192972)) + separator + Localizer.Translate(StringLookup.Get(1635226942)));
						}
						else if (item.GetFilePath() != string.Empty)
						{
							DirectoryInfo fileEntry = new DirectoryInfo(item.GetFilePath());
							summary.Append(Localizer.Translate(StringLookup.Get(1635239248)) + separator + fileEntry.Name);
						}
						else
						{
							DirectoryInfo folderEntry = new DirectoryInfo(item.GetFolderPath());
							summary.Append(Localizer.Translate(StringLookup.Get(1635192972)) + separator + folderEntry.Name);
						}
						summary.Append(Environment.NewLine);
					}
					SummaryText.Text = summary.ToString();
				}
				else if (currentStep == 4)
				{
					try
					{
						System.Windows.Forms.SaveFileDialog saveDialog = new System.Windows.Forms.SaveFileDialog();
						saveDialog.InitialDirectory = AppHelper.GetSpreadsFolder();
						saveDialog.DefaultExt = StringLookup.Get(1635221802);
						saveDialog.Filter = StringLookup.Get(1635249602);
						saveDialog.AddExtension = true;
						saveDialog.FileName = TitleBox.Text;
						// Cancelling the save dialog leaves the wizard on this step with nothing
						// created.
						if (saveDialog.ShowDialog(GetHostForm()) == System.Windows.Forms.DialogResult.Cancel)
						{
							return;
						}
						string fileName = saveDialog.FileName;
						FileRecord record = new FileRecord();
						record.Title = TitleBox.Text;
						record.Category = OwnerBox.Text;
						record.Description = string.Empty;
						record.Source = fileName;
						ConfirmCloseForm recordForm = new ConfirmCloseForm();
						recordForm.SetCardSet(record);
						// The confirmation form may edit the record; if it does not return OK, the
						// record built above is kept.
						if (recordForm.ShowDialog(GetHostForm()) == System.Windows.Forms.DialogResult.OK)
						{
							record = recordForm.GetCardSet();
						}
						Mouse.OverrideCursor = Cursors.Wait;
						SettingsStore.SetValue(StringLookup.Get(1635246919), OwnerBox.Text);
						MainForm3 documentForm = new MainForm3();
						// The new document window is owned by the main spread form, so it stays
						// open after this wizard's host form is closed below.
						AppHelper.MainWindow.GetSpreadForm().AddOwnedForm(documentForm);
						documentForm.Show();
						documentForm.LoadDocument(record, cardItems);
						GetHostForm().Close();
					}
					catch (Exception ex)
					{
						MessageDialog.Show(GetHostForm(), ex.Message, AppHelper.GetAppTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					}
					finally
					{
						Mouse.OverrideCursor = null;
					}
				}
			}
			catch (Exception ex)
			{
				AppHelper.ShowError(GetHostForm(), ex.Message);
			}
			finally
			{
				UpdateButtons();
			}
		}

		private void ApplyTexts()
		{
			OptionOneCard.Content = Localizer.Translate(StringLookup.Get(1635193019));
			OptionTwoCards.Content = Localizer.Translate(StringLookup.Get(1635193003));
			OptionCustomCount.Content = Localizer.Translate(StringLookup.Get(1635193051));
			UseDefaultDeck.Content = Localizer.Translate(StringLookup.Get(1635193030));
			UseNamedDeck.Content = Localizer.Translate(StringLookup.Get(1635226923));
			UseFileDeck.Content = Localizer.Translate(StringLookup.Get(1635226974));
			OwnerLabel.Text = Localizer.Translate(StringLookup.Get(1635225832));
			SummaryText.Text = Localizer.Translate(StringLookup.Get(1635193072));
			TitleLabel.Text = Localizer.Translate(StringLookup.Get(1635250036));
			BackButton.Content = Localizer.Translate(StringLookup.Get(1635193061));
			NextButton.Content = Localizer.Translate(StringLookup.Get(1635192848));
		}

		private void TitleBox_TextChanged(Object sender, TextChangedEventArgs e)
		{
			UpdateButtons();
		}

		private void OwnerBox_TextChanged(Object sender, TextChangedEventArgs e)
		{
			UpdateButtons();
		}

		/// <summary>
		/// Sets texts and the title, resets to step 0 and builds an empty card list through
		/// ShowStep, then shows the first panel and selects the default deck before the final
		/// button update.
		/// </summary>
		private void ReadingWizardPage_Loaded(Object sender, RoutedEventArgs e)
		{
			if (DesignerProperties.GetIsInDesignMode(this))
			{
				return;
			}
			ApplyTexts();
			Host.SetTitle(Localizer.Translate(StringLookup.Get(1635239261)), ToolbarControl.IconKind.SPREADS_ICON);
			currentStep = 0;
			ShowStep();
			PanelStep1.Visibility = Visibility.Visible;
			PanelStep2.Visibility = Visibility.Collapsed;
			PanelStep3.Visibility = Visibility.Collapsed;
			PanelStep4.Visibility = Visibility.Collapsed;
			UseDefaultDeck.IsChecked = true;
			UpdateButtons();
		}
	}
}
