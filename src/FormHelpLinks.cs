using System;
using System.Diagnostics;
using System.Windows.Forms;

internal sealed class FormHelpLinks
{
	public FormHelpLinks()
	{
	}

	private static string GetHelpPage(Form form)
	{
		string result = StringLookup.Get(1635192739);
		Type type = form == null ? null : form.GetType();
		try
		{
			if (form == null)
			{
				return result;
			}
			if (type == typeof(SplashOverlay))
			{
				SplashOverlay overlay = (SplashOverlay)form;
				switch (overlay.GetSelectedTab())
				{
					case 0:
						{
							result = StringLookup.Get(1635192795);
							break;
						}
					case 1:
						{
							result = StringLookup.Get(1635192827);
							break;
						}
					case 2:
					{
						int num = overlay.GetSelectedDeckTab();
						switch (num)
						{
							case 0:
							{
								result = StringLookup.Get(1635192597);
								break;
							}
							case 1:
							{
								result = StringLookup.Get(1635192638);
								break;
							}
							case 2:
							{
								result = StringLookup.Get(1635192648);
								break;
							}
						}
						break;
					}
					case 3:
					{
						int num = overlay.GetSelectedGlobalTab();
						switch (num)
						{
							case 0:
							{
								result = StringLookup.Get(1635201173);
								break;
							}
							case 1:
							{
								result = StringLookup.Get(1635201213);
								break;
							}
						}
						break;
					}
					case 4:
					{
						result = StringLookup.Get(1635201266);
						break;
					}
					case 5:
					{
						result = StringLookup.Get(1635201042);
						break;
					}
					case 6:
					{
						result = StringLookup.Get(1635201072);
						break;
					}
				}
			}
			else
			{
				if (type == typeof(he))
				{
					result = StringLookup.Get(1635201069);
				}
				else
				{
					if (type == typeof(SpreadForm))
					{
						result = StringLookup.Get(1635201095);
					}
					else
					{
						if (type == typeof(NoteWindow))
						{
							result = StringLookup.Get(1635201127);
						}
						else
						{
							if (type == typeof(PagedGridForm))
							{
								result = StringLookup.Get(1635201458);
							}
							else
							{
								if (type == typeof(ResultsForm))
								{
									result = StringLookup.Get(1635201458);
								}
								else
								{
									if (type == typeof(PageListDialog))
									{
										result = StringLookup.Get(1635201499);
									}
									else
									{
										if (type == typeof(CollectionForm))
										{
											result = StringLookup.Get(1635201531);
										}
										else
										{
											if (type == typeof(ExplorerForm))
											{
												result = StringLookup.Get(1635201306);
											}
											else
											{
												if (type == typeof(MainForm7))
												{
													result = StringLookup.Get(1635201316);
												}
												else
												{
													if (type == typeof(MainForm))
													{
														if (((MainForm)form).IsReading())
														{
															result = StringLookup.Get(1635201352);
														}
														else
														{
															result = StringLookup.Get(1635192739);
														}
													}
													else
													{
														if (type == typeof(PreviewForm))
														{
															result = StringLookup.Get(1635201389);
														}
														else
														{
															if (type == typeof(NotesForm))
															{
																result = StringLookup.Get(1635201722);
															}
															else
															{
																if (type == typeof(ItemListDialog))
																{
																	result = StringLookup.Get(1635192739);
																}
																else
																{
																	if (type == typeof(mb))
																	{
																		result = StringLookup.Get(1635201756);
																	}
																	else
																	{
																		if (type == typeof(RecentItemsForm))
																		{
																			result = StringLookup.Get(1635201790);
																		}
																		else
																		{
																			if (type == typeof(FileSelectionForm))
																			{
																				result = StringLookup.Get(1635201072);
																			}
																			else
																			{
																				if (type == typeof(CultureSelectionForm))
																				{
																					result = StringLookup.Get(1635201547);
																				}
																				else
																				{
																					if (type == typeof(EntryDialog))
																					{
																						result = StringLookup.Get(1635201574);
																					}
																					else
																					{
																						if (type == typeof(TableEditDialog))
																						{
																							result = StringLookup.Get(1635201613);
																						}
																						else
																						{
																							if (type == typeof(BrowserDialog))
																							{
																								result = StringLookup.Get(1635201942);
																							}
																							else
																							{
																								if (type == typeof(PageLayoutForm))
																								{
																									result = StringLookup.Get(1635201957);
																								}
																								else
																								{
																									if (type == typeof(StartupForm))
																									{
																										result = StringLookup.Get(1635201988);
																									}
																									else
																									{
																										if (type == typeof(ProfileEditorForm))
																										{
																											result = StringLookup.Get(1635202017);
																										}
																										else
																										{
																											if (type == typeof(MainWindow2))
																											{
																												result = StringLookup.Get(1635201834);
																											}
																											else
																											{
																												if (type == typeof(ReaderForm))
																												{
																													result = StringLookup.Get(1635201869);
																												}
																												else
																												{
																													if (type == typeof(MainWindow))
																													{
																														result = StringLookup.Get(1635202200);
																													}
																													else
																													{
																														if (type == typeof(MainForm4))
																														{
																															result = StringLookup.Get(1635201869);
																														}
																														else
																														{
																															if (type == typeof(ReadingDialog))
																															{
																																result = StringLookup.Get(1635201869);
																															}
																															else
																															{
																																if (type == typeof(ImagePreviewForm))
																																{
																																	result = StringLookup.Get(1635202267);
																																}
																																else
																																{
																																	if (type == typeof(InputDialog))
																																	{
																																		result = StringLookup.Get(1635202302);
																																	}
																																	else
																																	{
																																		if (type == typeof(RecordEditorDialog))
																																		{
																																			result = StringLookup.Get(1635202048);
																																		}
																																		else
																																		{
																																			if (type == typeof(ItemBrowserForm))
																																			{
																																				result = StringLookup.Get(1635202138);
																																			}
																																			else
																																			{
																																				if (type == typeof(DocumentForm))
																																				{
																																					result = StringLookup.Get(1635202153);
																																				}
																																				else
																																				{
																																					if (type == typeof(IItemOpener))
																																					{
																																						result = StringLookup.Get(1635202153);
																																					}
																																					else
																																					{
																																						if (type == typeof(SettingsForm))
																																						{
																																							result = StringLookup.Get(1635202490);
																																						}
																																						else
																																						{
																																							if (type == typeof(DataSourceProvider))
																																							{
																																								result = StringLookup.Get(1635202490);
																																							}
																																							else
																																							{
																																								if (type == typeof(en))
																																								{
																																									result = StringLookup.Get(1635202501);
																																								}
																																								else
																																								{
																																									if (type == typeof(MainForm6))
																																									{
																																										result = StringLookup.Get(1635202557);
																																									}
																																									else
																																									{
																																										if (type == typeof(SpreadsWindow))
																																										{
																																											result = StringLookup.Get(1635202316);
																																										}
																																										else
																																										{
																																											if (type == typeof(ResultViewerForm))
																																											{
																																												result = StringLookup.Get(1635202557);
																																											}
																																											else
																																											{
																																												if (type == typeof(ConfirmCloseForm))
																																												{
																																													result = StringLookup.Get(1635202390);
																																												}
																																												else
																																												{
																																													if (type == typeof(PreviewDialog))
																																													{
																																														result = StringLookup.Get(1635202390);
																																													}
																																													else
																																													{
																																														if (type == typeof(MainForm3))
																																														{
																																															result = StringLookup.Get(1635202390);
																																														}
																																														else
																																														{
																																															if (type == typeof(SubsetWindow))
																																															{
																																																result = StringLookup.Get(1635202428);
																																															}
																																															else
																																															{
																																																if (type == typeof(MainForm5))
																																																{
																																																	result = StringLookup.Get(1635202694);
																																																}
																																																else
																																																{
																																																	if (type == typeof(PrioritySelectorForm))
																																																	{
																																																		result = StringLookup.Get(1635202732);
																																																	}
																																																	else
																																																	{
																																																		if (type == typeof(MainForm2))
																																																		{
																																																			result = StringLookup.Get(1635202806);
																																																		}
																																																		else
																																																		{
																																																			if (type == typeof(ImageViewerForm))
																																																			{
																																																				result = StringLookup.Get(1635202591);
																																																			}
																																																		}
																																																	}
																																																}
																																															}
																																														}
																																													}
																																												}
																																											}
																																										}
																																									}
																																								}
																																							}
																																						}
																																					}
																																				}
																																			}
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		catch
		{
		}
		return result;
	}

	internal static void OpenHelpPage(MainForm mainForm, Form form)
	{
		string page = StringLookup.Get(1635192739);
		if (mainForm.GetEditor().Visible)
		{
			page = StringLookup.Get(1635202595);
		}
		else
		{
			page = FormHelpLinks.GetHelpPage(form);
		}
		Process.Start(StringLookup.Get(1635202643) + page);
	}
}
