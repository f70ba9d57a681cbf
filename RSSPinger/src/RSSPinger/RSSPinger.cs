/*
 * Runs a window that keeps a list of feed URLs and a list of ping services, and on Start notifies
 * each checked service about each checked feed on a background thread. OnLoad reads the services
 * once from a tab-separated file into m_PingInfoStruct, whose indexes match the rows of listView.
 * Feeds are kept as DataKey tags on listViewUrls rows and saved to settings when the window
 * closes. PingProcess walks feeds, then services, and hands each service to an XML-RPC, GET or
 * POST sender that writes the reply into the service row and bumps the shared success, warning and
 * error counters. Worker threads update the window through Invoke or through private window
 * messages handled in WndProc, and m_Working is the flag both sides read to end a run.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Xml;
using System.Collections.Generic;

using ES.Controls;
using BELVOVEX.NET;
using BELVOVEX.NET.Clients;

namespace RSSPinger
{
	public partial class RSSPinger : Form
	{
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButtonManual;
		/// <summary>
		/// One entry per row of listView, in the same order, so a row index also selects that
		/// service's settings; it is filled only in OnLoad.
		/// </summary>
		private List<PingInfo> m_PingInfoStruct;
		/// <summary>
		/// True while a ping run is active; EnableControls sets it, the Stop click and closing
		/// clear it, and PingProcess polls it between services to end the run.
		/// </summary>
		private bool m_Working;
		/// <summary>
		/// The feed being pinged or edited; PingRPCServer and FormatParameters read it, so it must
		/// be loaded before any send.
		/// </summary>
		private RSSUrlInfo m_RssUrlInfo;		
		private OptionsDialog m_OptionsDialog;
		private RSSUrlInfoDialog m_RSSUrlInfoDialog;
		private AboutUsDialog m_AboutUsDialog;
		private LogoBunnerDialog m_LogoBunnerDialog;
		private ManualSubmission m_ManualSubmission;		
		/// <summary>
		/// Per-feed tallies for the current run, bumped by the ping methods and zeroed by
		/// ResetStatistics after each feed.
		/// </summary>
		private int m_ErrorsCount;
		private int m_WorningsCount;
		private int m_SuccessCount;
		/// <summary>
		/// Number of services started for the current feed; WndProc copies it into progressBarBloks
		/// when PROGRESSBAR_BLOKS_VALUE_CHANGED arrives.
		/// </summary>
		private int m_ProgressBarValue;
		/// <summary>
		/// Raised while OnCheckedChangedServers checks every row, so OnItemCheckedListViewServices
		/// skips its recount for each row.
		/// </summary>
		private bool m_UpdateList;
		/// <summary>
		/// Raised while OnItemCheckedListViewServices syncs the master box, so
		/// OnCheckedChangedServers does not push that value back onto every row.
		/// </summary>
		private bool m_MustCheck;		
		private ES.Controls.ESGroupBox groupBoxFeeds;
		private ES.Controls.ESListView listViewUrls;
		private ES.Controls.ESButton buttonAdd;
		private ES.Controls.ESTextBox textBoxFeeds;
		private ES.Controls.ESContextMenuStrip contextMenuStripUrls;
		private System.Windows.Forms.ColumnHeader columnHeaderUrls;
		private System.Windows.Forms.ColumnHeader columnHeaderLastPingedDate;
		private System.Windows.Forms.ColumnHeader columnHeaderStatistics;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUrlEdit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUrlRemove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUrlCheck;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUrlUncheck;
		private ES.Controls.ESContextMenuStrip contextMenuStripServices;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemServicesCheck;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemServicesUncheck;
		private System.Windows.Forms.SplitContainer splitContainer;
		private ES.Controls.ESCheckBox checkBoxCheckUncheckServers;
		private ES.Controls.ESCheckBox checkBoxCheckUncheckUrls;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton buttonRegistration;
		private System.Windows.Forms.ToolStripButton buttonCheckForUpdate;
		private System.Windows.Forms.ToolStripButton buttonAboutUs;
		private ES.Controls.ESListView listView;
		private System.Windows.Forms.ColumnHeader columnHeaderPingServers;
		private System.Windows.Forms.ColumnHeader columnHeaderServerResponse;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.GroupBox groupBoxServices;
		private System.Windows.Forms.ToolStripButton buttonStart;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton buttonOptions;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ToolStripProgressBar progressBarMarquee;
		private System.Windows.Forms.ToolStripProgressBar progressBarBloks;
		private System.Windows.Forms.ToolStripStatusLabel labelStatus;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Accepts http or https, one or more dotted host labels and an optional path; IsMatch is
		/// not anchored, so a match anywhere in the string is enough.
		/// </summary>
		private static Regex s_UrlRegex = new Regex(@"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");

		/// <summary>
		/// Private window message numbers sent to this form through APIHelpers.SendMsg and handled
		/// in WndProc; as switch labels they must stay distinct.
		/// </summary>
		private const int PROGRESSBAR_MARQUEE_VISIBLE_TRUE = 1987;
		private const int PROGRESSBAR_MARQUEE_VISIBLE_FALSE = 1988;
		private const int PROGRESSBAR_BLOKS_VISIBLE_TRUE = 1989;
		private const int PROGRESSBAR_BLOKS_VISIBLE_FALSE = 1990;
		private const int PROGRESSBAR_BLOKS_VALUE_CHANGED = 1991;
		private const int WM_CHECKED_ITEMS_COUNT = 1992;
		/// <summary>
		/// Written to the last-ping column: local time, a literal T between date and time, 24-hour
		/// clock.
		/// </summary>
		private const string TODAY_DATE_FORMAT = "yyyy-MM-dd'T'HH:mm:ss";
			
		/// <summary>
		/// Sets up crash reporting first, then controls, globals, settings, protection info and
		/// dialogs, shows the banner modally, and finally applies language texts and the proxy. If
		/// any step throws, the finally block disposes the form before the exception leaves the
		/// constructor.
		/// </summary>
		public RSSPinger()				
		{
			BugReportDialog bugReport = null;
			bool ok = false;

			try 
			{
				// Catch exception and log it with info
				bugReport = new BugReportDialog();
				// Registered before anything else, so later failures on the UI thread reach the
				// bug report handler.
				Application.ThreadException += new ThreadExceptionEventHandler(bugReport.OnThreadException);

				InitializeComponent();
								
				// Init global vars
				Globals.Init();
				// Protection is handed the registration button and its separator; both are hidden
				// here once the copy is registered.
				Protection.RegMenuParent = buttonRegistration;
				Protection.RegMenuSeparator = toolStripSeparator;
				if (Protection.Registered)
				{
					buttonRegistration.Visible = false;
					toolStripSeparator.Visible = false;
				}
			
				m_Working = false;
				ResetStatistics();
			
				// Select en as current Culture
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

				// Language file
				LangDic.FileName = Globals.GetPath("Language.lngp");
			
				// Load settings file
				Settings.Load();
				
				// Set protection infos
				Protection.From = Globals.From;
				Protection.Version = Globals.Version;
				Protection.Language = LangDic.LanguageExt;

				// Each dialog is created once and reused on every later click.
				m_OptionsDialog = new OptionsDialog();
				m_AboutUsDialog = new AboutUsDialog();
				m_ManualSubmission = new ManualSubmission();
				
				// Image bunner
				m_LogoBunnerDialog = new LogoBunnerDialog();
				// Blocks until the banner closes, before the main window is shown.
				m_LogoBunnerDialog.ShowDialog();
			
				// Init GUI
				InitializeLanguage();
				LangDic.ApplyLanguage(this, toolTip);
			
				// Proxy settings are applied at start-up, before any request is made.
				m_OptionsDialog.ApplayProxy();

				ok = true;
			}
			finally
			{
				if (ok == false)
				{
					base.Dispose(true);
				}
			}

		}
		
		#region Dispose
		private void DisposeControls()
		{
			if (components != null)
			{
				components.Dispose();
			}

		}
		#endregion
		
		#region Language
		/// <summary>
		/// Replaces designer captions and tool tips with texts looked up in the language file;
		/// LangDic.FileName must already be set.
		/// </summary>
		private void InitializeLanguage()
		{
			// tooltip
			buttonStart.ToolTipText = LangDic.GetText("str_StartPing");
			buttonOptions.ToolTipText = LangDic.GetText("str_Options");

			// theads
			columnHeaderUrls.Text = LangDic.GetText("str_RSSUrl");
			columnHeaderLastPingedDate.Text = LangDic.GetText("str_LastPingDate");
			columnHeaderStatistics.Text = LangDic.GetText("str_Statistics");
			columnHeaderPingServers.Text = LangDic.GetText("str_PingServers");
			columnHeaderServerResponse.Text = LangDic.GetText("str_ServerResponse");
		

			// buttons
			buttonOptions.Text = LangDic.GetText("str_Opt");
			buttonOptions.ToolTipText = LangDic.GetText("str_Options");
		
			buttonStart.Text = LangDic.GetText("str_StartPing");
			buttonStart.ToolTipText = LangDic.GetText("str_StartPing");
			
			buttonCheckForUpdate.Text = LangDic.GetText("str_Upd");
			buttonCheckForUpdate.ToolTipText = LangDic.GetText("checkBoxAutomaticUpdate");

			buttonAboutUs.Text = LangDic.GetText("str_AboutUs");
			buttonAboutUs.ToolTipText = LangDic.GetText("str_AboutUs");
			
			// context UrlsList
			toolStripMenuItemUrlEdit.Text = LangDic.GetText("str_Edit");
			toolStripMenuItemUrlRemove.Text = LangDic.GetText("str_Remove");	
			toolStripMenuItemUrlCheck.Text = LangDic.GetText("str_Check");
			toolStripMenuItemUrlUncheck.Text = LangDic.GetText("str_Uncheck");

			// context services
			toolStripMenuItemServicesCheck.Text = LangDic.GetText("str_Check");
			toolStripMenuItemServicesUncheck.Text = LangDic.GetText("str_Uncheck");
	
			// Registration
			buttonRegistration.Text = LangDic.GetText("str_Reg");
			buttonRegistration.ToolTipText = LangDic.GetText("str_Register");

			// Manual
			toolStripButtonManual.Text = LangDic.GetText("buttonManual");
			toolStripButtonManual.ToolTipText = LangDic.GetText("dialogManualSubmission");
		}
		#endregion

		#region GUI methodes
		/// <summary>
		/// Switches the window between idle (true) and running (false). It sets m_Working to the
		/// opposite value, toggles the inputs, swaps the Start button's image and caption, zeroes
		/// the counters, shows or hides the block bar and resets its maximum. Because it writes
		/// m_Working, calling it with false is what starts a run and calling it with true ends one.
		/// </summary>
		private void EnableControls(bool value)
		{
			m_Working = !value;
			
			// FeedsList
			textBoxFeeds.Enabled = value;
			buttonAdd.Enabled = value;
			checkBoxCheckUncheckUrls.Enabled = value;
			listViewUrls.Enabled = value;
						
			// ServicesList
			checkBoxCheckUncheckServers.Enabled = value;

			// Options
			buttonOptions.Enabled = value;

			// Update
			buttonCheckForUpdate.Enabled = value;

			// About Us
			buttonAboutUs.Enabled = value;

			if (value == false)
			{
				// Image 1 is the stop icon and image 0 the start icon, by the keys set in the
				// designer.
				buttonStart.Image = imageList.Images[1];
			}
			else
			{
				buttonStart.Image = imageList.Images[0];
			}
			
			if (value == false) 
			{
				buttonStart.Text = LangDic.GetText("str_StopPing");
			}
			else
			{
				buttonStart.Text = LangDic.GetText("str_StartPing");
			}
			
			m_ProgressBarValue = 0;
			
			// Reset stats
			ResetStatistics();
			
			// Sent as a message so the bars are changed only by the window's own procedure.
			APIHelpers.SendMsg(this, (value == false) ? PROGRESSBAR_BLOKS_VISIBLE_TRUE : PROGRESSBAR_BLOKS_VISIBLE_FALSE);

			// Button
			buttonStart.Enabled = true;
			// Sets the bar maximum to the number of checked services, one tick per service.
			APIHelpers.SendMsg(this, WM_CHECKED_ITEMS_COUNT);
			ClearServerResponse();
		}
		
		/// <summary>
		/// Empties the response column of every service row; it runs between feeds and whenever the
		/// controls toggle.
		/// </summary>
		private void ClearServerResponse()
		{
			listView.BeginUpdate();
			for(int i = 0; i < listView.Items.Count; i++)
			{
				listView.Items[i].SubItems[1].Text = String.Empty;
			}
			listView.EndUpdate();
		}
		
		/// <summary>
		/// Checked services not yet accounted for: checked rows minus successes, errors and
		/// warnings. Example: 10 checked, 4 ok, 1 error and 2 warnings gives 3.
		/// </summary>
		private int GetSkippedItemsCount()
		{
			int itemsCount = 0;

			for(int i = 0; i < listView.Items.Count; i++)
			{
				if (listView.Items[i].Checked == true)
				{
					itemsCount++;
				}
			}

			return itemsCount 
				- m_SuccessCount 
				- m_ErrorsCount 
				- m_WorningsCount;
		}
		
		/// <summary>
		/// Used as the progress bar maximum.
		/// </summary>
		private int GetCheckedItemsCount()
		{
			int itemsCount = 0;

			for(int i = 0; i < listView.Items.Count; i++)
			{
				if (listView.Items[i].Checked == true)
				{
					itemsCount++;
				}
			}

			return itemsCount;
		}			
		#endregion

		#region Threads methods
		// Reports on the window's thread that the user stopped the ping of that feed
		private void ShowPingStoppedByUser(int urlListId)
		{
			// Invoke runs the delegate synchronously on the UI thread, and the counters are read
			// for the report before EnableControls zeroes them.
			Invoke(new MethodInvoker(delegate
			{
				labelStatus.Text = LangDic.GetText("str_PingStopedByUser");

				// Today date
				listViewUrls.Items[urlListId].SubItems[1].Text = 
					DateTime.Now.ToString(TODAY_DATE_FORMAT);

				listViewUrls.Items[urlListId].SubItems[2].Text = 
					String.Format( LangDic.GetText("str_PingWasStopedByUser"), 
					m_SuccessCount, 
					m_ErrorsCount,
					GetSkippedItemsCount());

				// Enable controls
				EnableControls(true);
			}));
		}

		/// <summary>
		/// Runs on the worker thread started by OnClickStart. For each checked feed it loads the
		/// feed into m_RssUrlInfo, then visits the service rows in order and sends to each checked
		/// one by PingType: 0 GET, 1 XML-RPC, 2 POST. Any other type sends nothing and counts
		/// nothing. After each feed it writes the date and statistics to the feed row, pauses, and
		/// clears counters and responses before the next feed.
		/// </summary>
		private void PingProcess()
		{
			for(int urlListId = 0; urlListId < listViewUrls.Items.Count; urlListId++)
			{
				if (listViewUrls.Items[urlListId].Checked == false)
				{
					continue;
				}

				// Sets the shared field that the sender methods read.
				m_RssUrlInfo = LoadUrlAndUrlInfo(listViewUrls.Items[urlListId].Tag);
			
				// By default every service row is visited.
				int pingStructCount = listView.Items.Count;

				// When the protection state byte at this offset differs from the expected value,
				// only the first three service rows are visited.
				if (NativeProtection.ReadByte(NativeProtection.GetState(), 16u) != 12)
				{
					pingStructCount = 3;
				}

				for(int i = 0; i < pingStructCount; i++)
				{
					// stop
					if (m_Working == false)
					{
						ShowPingStoppedByUser(urlListId);
						return;
					}

					#region Ping start
					// Checked again inside the loop; lowering the bound here ends the loop at once
					// if i is already past the third row.
					if (NativeProtection.ReadByte(NativeProtection.GetState(), 48u) != 15)
					{
						pingStructCount = 3;
					}

					if (listView.Items[i].Checked == true)
					{
						// If the protection state fails validation, the rest of this feed's
						// services are skipped and the loop moves on to the feed report.
						if (NativeProtection.IsValid(NativeProtection.GetState()) == false)
						{
							break;
						}

						// On the window's thread
						Invoke(new MethodInvoker(delegate
						{
							// Invoke waits for the delegate, so the captured i still holds this
							// row when it is read.
							labelStatus.Text = LangDic.GetText("str_GetRequestFrom") + listView.Items[i].Text;
				
							// scroll down
							listView.BeginUpdate();
							listView.Items[i].EnsureVisible();
							listView.EndUpdate();
						}));
			
						// Counted before the send, so the bar includes the service being tried,
						// not only those finished.
						m_ProgressBarValue++;

						APIHelpers.SendMsg(this, PROGRESSBAR_BLOKS_VALUE_CHANGED);

						// Index i fits both lists because OnLoad filled m_PingInfoStruct and
						// listView together.
						switch (m_PingInfoStruct[i].PingType)
						{
							case 0:		PingGETServer(m_PingInfoStruct[i], i);		break;
							case 1:		PingRPCServer(m_PingInfoStruct[i], i);		break;
							case 2:		PingPOSTServer(m_PingInfoStruct[i], i);		break;
						}

						if (NativeProtection.ReadByte(NativeProtection.GetState(), 71u) != 14)
						{
							pingStructCount = 3;
						}

						// stop
						if (m_Working == false) 
						{
							// A Stop click made during the send lands here, after that service's
							// reply has been shown.
							ShowPingStoppedByUser(urlListId);
							return;
						}
					}
					#endregion
				}

				// On the window's thread
				Invoke(new MethodInvoker(delegate
				{
					// Today date
					listViewUrls.Items[urlListId].SubItems[1].Text = 
						DateTime.Now.ToString(TODAY_DATE_FORMAT);
			
					// Read before ResetStatistics below, so the statistics describe this feed
					// only.
					listViewUrls.Items[urlListId].SubItems[2].Text = 
						String.Format( LangDic.GetText("str_PingReportText"), 
						m_SuccessCount, 
						m_ErrorsCount,
						GetSkippedItemsCount());
				}));


				// Leaves the results visible for one second before the response column is cleared
				// for the next feed.
				System.Threading.Thread.Sleep(1000);

				ResetStatistics();
				Invoke(new MethodInvoker(ClearServerResponse));
			}
		
			// Enable controls, on the window's thread
			Invoke(new MethodInvoker(delegate { EnableControls(true); }));
		}

		private void InitializePingInfo()
		{
			RSSUrlInfo rssUrlInfo = null;
			string error = null;
			string url = textBoxFeeds.Text;

			APIHelpers.SendMsg(this, PROGRESSBAR_MARQUEE_VISIBLE_TRUE);
			try
			{
				// Read the feed's channel
				XmlDocument document = new XmlDocument();
				// The response is disposed once loaded; the XmlDocument keeps the parsed content.
				using (WebResponse webResponse = WebRequest.Create(url).GetResponse())
				{
					document.Load(webResponse.GetResponseStream());
				}

				XmlNode channel = document.SelectSingleNode("//*[local-name()='channel']");
				if (channel == null)
				{
					throw new XmlException(LangDic.GetText("str_NotRSSFeed"));
				}

				string link = GetNodeText(channel, "link");
				rssUrlInfo = new RSSUrlInfo(url, GetNodeText(channel, "title"), ValidateUrl(link) ? link : GetDomain(url), 
					GetNodeText(channel, "description"), GetNodeText(channel, "category"), String.Empty, String.Empty);
			}
			catch (Exception ex)
			{
				// Only the message is kept; rssUrlInfo stays null, which is what the UI step below
				// tests.
				error = ex.Message;
			}
			// Reached on both paths, because the catch does not rethrow.
			APIHelpers.SendMsg(this, PROGRESSBAR_MARQUEE_VISIBLE_FALSE);

			// Ask for the feed's info on the window's thread
			Invoke(new MethodInvoker(delegate
			{
				if (rssUrlInfo == null)
				{
					MessageDialog.Show(LangDic.GetText("str_CanNotReadFeed") + Environment.NewLine + error, EMessageType.OK, EMessageImage.Worning, this);
					return;
				}

				m_RSSUrlInfoDialog = new RSSUrlInfoDialog(rssUrlInfo.Url, rssUrlInfo.SiteUrl, rssUrlInfo.Description, rssUrlInfo.Title, 
					rssUrlInfo.Category, rssUrlInfo.Name, rssUrlInfo.Mail);
				// Cancel discards the fetched details and adds nothing.
				if (m_RSSUrlInfoDialog.ShowDialog(this) == DialogResult.OK)
				{
					SaveUrlAndUrlInfo(new RSSUrlInfo(m_RSSUrlInfoDialog.Url, m_RSSUrlInfoDialog.Title, m_RSSUrlInfoDialog.SiteUrl, m_RSSUrlInfoDialog.Description, 
						m_RSSUrlInfoDialog.Category, m_RSSUrlInfoDialog.Name, m_RSSUrlInfoDialog.EMail));
				}
			}));
		}
		#endregion

		#region Validates and exist methodes
		/// <summary>
		/// True when at least one feed row is checked; otherwise it shows an error tip over the
		/// feed list for four seconds and returns false.
		/// </summary>
		private bool CheckListForCheckedUrls()
		{
			for(int i = 0; i < listViewUrls.Items.Count; i++)
			{
				if (listViewUrls.Items[i].Checked == true)
				{
					toolTip.Hide(this);
					return true;
				}
			}
			
			toolTip.ToolTipIcon = ToolTipIcon.Error;
			toolTip.ToolTipTitle = LangDic.GetText("str_Error");
			toolTip.Show(LangDic.GetText("str_OneUrlMustBeSelected"), listViewUrls, 4000);

			return false;
		}

		/// <summary>
		/// The same test for service rows, with the tip shown over the service list.
		/// </summary>
		private bool CheckListForCheckedItems()
		{
			for(int i = 0; i < listView.Items.Count; i++)
			{
				if (listView.Items[i].Checked == true)
				{
					toolTip.Hide(this);
					return true;
				}
			}
			
			toolTip.ToolTipIcon = ToolTipIcon.Error;
			toolTip.ToolTipTitle = LangDic.GetText("str_Error");
			toolTip.Show(LangDic.GetText("str_OneItemMustBeSelected"), listView, 4000);

			return false;
		}		

		private bool ValidateUrl(string strUrl)
		{
			return s_UrlRegex.IsMatch(strUrl);
		}
		#endregion

		#region Other
		private string GetDomain(string url)
		{
			Uri uri = new Uri(url);

			return "http://" + uri.Host;
		}

		/// <summary>
		/// Finds a direct child by local name, ignoring namespace prefixes, and returns an empty
		/// string rather than null when it is absent. The name is pasted into the XPath, so it must
		/// not contain a single quote.
		/// </summary>
		private string GetNodeText(XmlNode node, string name)
		{
			XmlNode child = node.SelectSingleNode("*[local-name()='" + name + "']");

			return (child == null) ? String.Empty : child.InnerText.Trim();
		}

		/// <summary>
		/// Writes no settings itself: it packs the details into a DataKey and appends a checked row
		/// with empty date and statistics cells. OnFormClosing later saves these tags.
		/// </summary>
		private void SaveUrlAndUrlInfo(RSSUrlInfo rssUrlInfo)
		{
			DataKey dataKey = new DataKey();
			dataKey.SetString("url", rssUrlInfo.Url);
			dataKey.SetString("siteUrl", rssUrlInfo.SiteUrl);
			dataKey.SetString("title", rssUrlInfo.Title);
			dataKey.SetString("description", rssUrlInfo.Description);
			dataKey.SetString("category", rssUrlInfo.Category);
			dataKey.SetString("name", rssUrlInfo.Name);
			dataKey.SetString("mail", rssUrlInfo.Mail);
			
			ListViewItem item = new ListViewItem(rssUrlInfo.Url);
			item.Checked = true;
			item.Tag = dataKey;
			item.SubItems.Add(String.Empty);
			item.SubItems.Add(String.Empty);
			listViewUrls.Items.Add(item);
		}

		/// <summary>
		/// Reverses SaveUrlAndUrlInfo with the same key names, and a missing key reads as empty.
		/// The tag must be a DataKey; otherwise the as cast yields null.
		/// </summary>
		private RSSUrlInfo LoadUrlAndUrlInfo(object tagObject)
		{
			DataKey dataKey = tagObject as DataKey;
			RSSUrlInfo rssUrlInfo = new RSSUrlInfo();
			rssUrlInfo.Url = dataKey.GetString("url", String.Empty);
			rssUrlInfo.SiteUrl = dataKey.GetString("siteUrl", String.Empty);
			rssUrlInfo.Title = dataKey.GetString("title", String.Empty);
			rssUrlInfo.Description = dataKey.GetString("description", String.Empty);
			rssUrlInfo.Category = dataKey.GetString("category", String.Empty);
			rssUrlInfo.Name = dataKey.GetString("name", String.Empty);
			rssUrlInfo.Mail = dataKey.GetString("mail", String.Empty);

			return rssUrlInfo;
		}

		/// <summary>
		/// Replaces the row's text and tag in place, keeping its check state and its date and
		/// statistics cells.
		/// </summary>
		private void UpdateUrlAndUrlInfo(RSSUrlInfo rssUrlInfo, ListViewItem item)
		{
			DataKey dataKey = new DataKey();
			dataKey.SetString("url", rssUrlInfo.Url);
			dataKey.SetString("siteUrl", rssUrlInfo.SiteUrl);
			dataKey.SetString("title", rssUrlInfo.Title);
			dataKey.SetString("description", rssUrlInfo.Description);
			dataKey.SetString("category", rssUrlInfo.Category);
			dataKey.SetString("name", rssUrlInfo.Name);
			dataKey.SetString("mail", rssUrlInfo.Mail);

			item.Text = rssUrlInfo.Url;
			item.Tag = dataKey;
		}
		
		/// <summary>
		/// Also zeroes the progress position.
		/// </summary>
		private void ResetStatistics()
		{
			m_ErrorsCount = 0;
			m_WorningsCount = 0;
			m_SuccessCount = 0;
			m_ProgressBarValue = 0;
		}
		#endregion

		#region Pinger
		/// <summary>
		/// Sends an XML-RPC ping carrying the current feed's URL and title. On success it shows the
		/// parsed reply in bold green; on failure it shows the exception text in red. It counts one
		/// success or one error on the worker thread after the UI update returns.
		/// </summary>
		private void PingRPCServer(PingInfo pingInfo, int index)
		{
			string parsedResult = null;

			try
			{
				// Send XML request. After that get Responce XML and parse it for erorrs
				RPCClient.SendRequest(pingInfo.PingUrl, m_RssUrlInfo.Url, m_RssUrlInfo.Title);
				parsedResult = RPCClient.ParseXml(RPCClient.ResponcedXmlDocument);
			
				// On the window's thread
				Invoke(new MethodInvoker(delegate
				{
					listView.BeginUpdate();
					listView.Items[index].SubItems[1].Text = parsedResult;
					listView.Items[index].UseItemStyleForSubItems = false;
					listView.Items[index].SubItems[1].ForeColor = Color.Green;
					// A bold copy of the list's own font, so reply text stands out from the
					// regular rows.
					listView.Items[index].SubItems[1].Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
					listView.EndUpdate();
				}));
				
				m_SuccessCount +=1;
			}
			catch (Exception ex)
			{
				// On the window's thread
				Invoke(new MethodInvoker(delegate
				{
					listView.BeginUpdate();
					listView.Items[index].SubItems[1].Text = ex.Message;
					listView.Items[index].UseItemStyleForSubItems = false;
					listView.Items[index].SubItems[1].ForeColor = Color.Red;
					listView.EndUpdate();
				}));
				
				m_ErrorsCount +=1;
			}
		}
		
		private void PingGETServer(PingInfo pingInfo, int index)
		{
			PingHttpServer(pingInfo, index, "GET");
		}

		private void PingPOSTServer(PingInfo pingInfo, int index)
		{
			PingHttpServer(pingInfo, index, "POST");
		}

		/// <summary>
		/// Shared by the GET and POST senders. GET puts the filled-in variables after a question
		/// mark in PingUrl, so they form the whole query. POST sends them form-encoded in a UTF-8
		/// body. The whole reply is read as text; any exception is shown in red and counted as an
		/// error.
		/// </summary>
		private void PingHttpServer(PingInfo pingInfo, int index, string method)
		{
			Stream requestStream = null;
			WebResponse webResponse = null;
			StreamReader streamReader = null;
			WebRequest webRequest = null;
			string parsedResult = null;
			byte[] postdata;

			try
			{
				// Data to be sent: the query of a GET, the body of a POST
				webRequest = WebRequest.Create((method == "GET") ? pingInfo.PingUrl + "?" + FormatParameters(pingInfo) : pingInfo.PingUrl);
				webRequest.Method = method;
				if (method == "POST")
				{
					webRequest.ContentType = "application/x-www-form-urlencoded";
					postdata = Encoding.UTF8.GetBytes(FormatParameters(pingInfo));

					requestStream = webRequest.GetRequestStream();
					requestStream.Write(postdata, 0, postdata.Length);

					if (requestStream != null)
					{
						requestStream.Close();
					}
				}

				webResponse = webRequest.GetResponse();
				streamReader = new StreamReader(webResponse.GetResponseStream());
				parsedResult = streamReader.ReadToEnd();
			
				// On the window's thread
				Invoke(new MethodInvoker(delegate
				{
					listView.BeginUpdate();
					listView.Items[index].UseItemStyleForSubItems = false;
					listView.Items[index].SubItems[1].Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
				
					if (pingInfo.PingMustParse == false)
					{	
						// When PingRegex matches, the chosen group is shown in green as a success;
						// otherwise the raw reply is shown in orange as a warning. These counters
						// are bumped on the window's thread, inside Invoke.
						if (pingInfo.PingRegex.IsMatch(parsedResult))
						{
							listView.Items[index].SubItems[1].ForeColor = Color.Green;
							listView.Items[index].SubItems[1].Text = pingInfo.PingRegex.Match(parsedResult).Groups[pingInfo.PingRegexGroup].Value;
							m_SuccessCount +=1;
						}
						else
						{
							listView.Items[index].SubItems[1].ForeColor = Color.Orange;
							listView.Items[index].SubItems[1].Text = parsedResult;
							m_WorningsCount +=1;
						}
					}
			
					listView.EndUpdate();
				}));
			
				// Closed after the UI update; the catch repeats the same closes on the failure
				// path.
				if (requestStream!=null)
				{
					requestStream.Close();
				}

				if (streamReader!=null)
				{
					streamReader.Close();
				}

				if (webResponse!=null)
				{
					webResponse.Close();
				}
			}
			catch (Exception ex)
			{
				// On the window's thread
				Invoke(new MethodInvoker(delegate
				{
					listView.BeginUpdate();
					listView.Items[index].SubItems[1].Text = ex.Message;
					listView.Items[index].SubItems[1].Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
					listView.Items[index].UseItemStyleForSubItems = false;
					listView.Items[index].SubItems[1].ForeColor = Color.Red;
					listView.EndUpdate();
				}));
				
				m_ErrorsCount +=1;

				if (requestStream!=null)
				{
					requestStream.Close();
				}
				
				if (streamReader!=null)
				{
					streamReader.Close();
				}
				if (webResponse!=null)
				{
					webResponse.Close();
				}
			}
		}
		
		/// <summary>
		/// Fills the service's variable template with the current feed's URL-encoded fields, then
		/// turns any remaining spaces into '+'. Example: the template name=[title] with the title
		/// My Blog gives name=My+Blog. Tokens not listed here stay as written.
		/// </summary>
		private string FormatParameters(PingInfo pingInfo)
		{
			string variables = pingInfo.PingVariables;
			
			// The values, encoded for a query or a form's body
			variables = variables.Replace("[url]", WebUtility.UrlEncode(m_RssUrlInfo.Url));
			variables = variables.Replace("[title]", WebUtility.UrlEncode(m_RssUrlInfo.Title));
			variables = variables.Replace("[site_url]", WebUtility.UrlEncode(m_RssUrlInfo.SiteUrl));
			variables = variables.Replace("[description]", WebUtility.UrlEncode(m_RssUrlInfo.Description));
			variables = variables.Replace("[category]", WebUtility.UrlEncode(m_RssUrlInfo.Category));
			variables = variables.Replace("[mail]", WebUtility.UrlEncode(m_RssUrlInfo.Mail));
			variables = variables.Replace("[name]", WebUtility.UrlEncode(m_RssUrlInfo.Name));
			
			// Spaces must be replace with '+'
			variables = variables.Replace(" ", "+");

			return variables;
		}
		#endregion

		#region Window Proc Callback
		/// <summary>
		/// Handles the private messages sent through APIHelpers.SendMsg, so the progress bars
		/// change on the window's thread; every message is still passed on to the base procedure.
		/// </summary>
		protected override void WndProc(ref Message m)
		{			
			switch(m.Msg)
			{
				case PROGRESSBAR_MARQUEE_VISIBLE_TRUE:
					progressBarMarquee.Visible = true;
					break;
				case PROGRESSBAR_MARQUEE_VISIBLE_FALSE:
					progressBarMarquee.Visible = false;
					break;
				case PROGRESSBAR_BLOKS_VISIBLE_TRUE:
					progressBarBloks.Visible = true;
					break;
				case PROGRESSBAR_BLOKS_VISIBLE_FALSE:
					progressBarBloks.Visible = false;
					break;
				case PROGRESSBAR_BLOKS_VALUE_CHANGED:
					// Stays within the maximum set by WM_CHECKED_ITEMS_COUNT, since both values
					// count checked service rows.
					progressBarBloks.Value = m_ProgressBarValue;
					break;
				case WM_CHECKED_ITEMS_COUNT:
					progressBarBloks.Maximum = GetCheckedItemsCount();
					break;
			}
						
			base.WndProc(ref m);
		}
		#endregion


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RSSPinger));
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.buttonStart = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonOptions = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonCheckForUpdate = new System.Windows.Forms.ToolStripButton();
			this.buttonAboutUs = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.buttonRegistration = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonManual = new System.Windows.Forms.ToolStripButton();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.progressBarBloks = new System.Windows.Forms.ToolStripProgressBar();
			this.progressBarMarquee = new System.Windows.Forms.ToolStripProgressBar();
			this.labelStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxServices = new System.Windows.Forms.GroupBox();
			this.checkBoxCheckUncheckServers = new ES.Controls.ESCheckBox();
			this.listView = new ES.Controls.ESListView();
			this.columnHeaderPingServers = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderServerResponse = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStripServices = new ES.Controls.ESContextMenuStrip();
			this.toolStripMenuItemServicesCheck = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemServicesUncheck = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.groupBoxFeeds = new ES.Controls.ESGroupBox();
			this.checkBoxCheckUncheckUrls = new ES.Controls.ESCheckBox();
			this.buttonAdd = new ES.Controls.ESButton();
			this.textBoxFeeds = new ES.Controls.ESTextBox();
			this.listViewUrls = new ES.Controls.ESListView();
			this.columnHeaderUrls = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLastPingedDate = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderStatistics = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStripUrls = new ES.Controls.ESContextMenuStrip();
			this.toolStripMenuItemUrlEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUrlRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemUrlCheck = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUrlUncheck = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.toolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.groupBoxServices.SuspendLayout();
			this.contextMenuStripServices.SuspendLayout();
			this.groupBoxFeeds.SuspendLayout();
			this.contextMenuStripUrls.SuspendLayout();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.AutoSize = false;
			this.toolStrip.BackColor = System.Drawing.Color.White;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonStart,
            this.toolStripSeparator1,
            this.buttonOptions,
            this.toolStripSeparator3,
            this.buttonCheckForUpdate,
            this.buttonAboutUs,
            this.toolStripSeparator,
            this.buttonRegistration,
            this.toolStripSeparator2,
            this.toolStripButtonManual});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip.Size = new System.Drawing.Size(742, 65);
			this.toolStrip.TabIndex = 0;
			// 
			// buttonStart
			// 
			this.buttonStart.AutoSize = false;
			this.buttonStart.Image = ((System.Drawing.Image)(resources.GetObject("buttonStart.Image")));
			this.buttonStart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonStart.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(50, 50);
			this.buttonStart.Text = "Start";
			this.buttonStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonStart.Click += new System.EventHandler(this.OnClickStart);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.AutoSize = false;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(2, 55);
			// 
			// buttonOptions
			// 
			this.buttonOptions.AutoSize = false;
			this.buttonOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions.Image")));
			this.buttonOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonOptions.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.buttonOptions.Name = "buttonOptions";
			this.buttonOptions.Size = new System.Drawing.Size(50, 50);
			this.buttonOptions.Text = "Options";
			this.buttonOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonOptions.Click += new System.EventHandler(this.OnClickOptions);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.AutoSize = false;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(2, 55);
			// 
			// buttonCheckForUpdate
			// 
			this.buttonCheckForUpdate.AutoSize = false;
			this.buttonCheckForUpdate.Image = ((System.Drawing.Image)(resources.GetObject("buttonCheckForUpdate.Image")));
			this.buttonCheckForUpdate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonCheckForUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonCheckForUpdate.Name = "buttonCheckForUpdate";
			this.buttonCheckForUpdate.Size = new System.Drawing.Size(50, 50);
			this.buttonCheckForUpdate.Text = "Update";
			this.buttonCheckForUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonCheckForUpdate.Click += new System.EventHandler(this.OnClickCheckForUpdate);
			// 
			// buttonAboutUs
			// 
			this.buttonAboutUs.AutoSize = false;
			this.buttonAboutUs.Image = ((System.Drawing.Image)(resources.GetObject("buttonAboutUs.Image")));
			this.buttonAboutUs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonAboutUs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonAboutUs.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.buttonAboutUs.Name = "buttonAboutUs";
			this.buttonAboutUs.Size = new System.Drawing.Size(55, 50);
			this.buttonAboutUs.Text = "About us";
			this.buttonAboutUs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonAboutUs.Click += new System.EventHandler(this.OnClickAboutUs);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.AutoSize = false;
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(2, 55);
			// 
			// buttonRegistration
			// 
			this.buttonRegistration.AutoSize = false;
			this.buttonRegistration.Image = ((System.Drawing.Image)(resources.GetObject("buttonRegistration.Image")));
			this.buttonRegistration.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonRegistration.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonRegistration.Name = "buttonRegistration";
			this.buttonRegistration.RightToLeftAutoMirrorImage = true;
			this.buttonRegistration.Size = new System.Drawing.Size(50, 50);
			this.buttonRegistration.Text = "Reg.";
			this.buttonRegistration.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonRegistration.Click += new System.EventHandler(this.OnClickRegister);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 65);
			// 
			// toolStripButtonManual
			// 
			this.toolStripButtonManual.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonManual.Image")));
			this.toolStripButtonManual.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolStripButtonManual.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonManual.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonManual.Name = "toolStripButtonManual";
			this.toolStripButtonManual.Size = new System.Drawing.Size(45, 62);
			this.toolStripButtonManual.Text = "Manual";
			this.toolStripButtonManual.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonManual.Click += new System.EventHandler(this.OnClickManual);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBarBloks,
            this.progressBarMarquee,
            this.labelStatus});
			this.statusStrip.Location = new System.Drawing.Point(0, 494);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(742, 22);
			this.statusStrip.TabIndex = 2;
			this.statusStrip.Text = "statusStrip1";
			// 
			// progressBarBloks
			// 
			this.progressBarBloks.Name = "progressBarBloks";
			this.progressBarBloks.Size = new System.Drawing.Size(100, 16);
			this.progressBarBloks.Visible = false;
			// 
			// progressBarMarquee
			// 
			this.progressBarMarquee.BackColor = System.Drawing.SystemColors.Control;
			this.progressBarMarquee.Name = "progressBarMarquee";
			this.progressBarMarquee.Size = new System.Drawing.Size(100, 16);
			this.progressBarMarquee.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBarMarquee.Visible = false;
			// 
			// labelStatus
			// 
			this.labelStatus.BackColor = System.Drawing.Color.Transparent;
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(0, 17);
			// 
			// groupBoxServices
			// 
			this.groupBoxServices.Controls.Add(this.checkBoxCheckUncheckServers);
			this.groupBoxServices.Controls.Add(this.listView);
			this.groupBoxServices.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxServices.Location = new System.Drawing.Point(0, 0);
			this.groupBoxServices.Name = "groupBoxServices";
			this.groupBoxServices.Size = new System.Drawing.Size(718, 275);
			this.groupBoxServices.TabIndex = 2;
			this.groupBoxServices.TabStop = false;
			this.groupBoxServices.Text = "Services";
			// 
			// checkBoxCheckUncheckServers
			// 
			this.checkBoxCheckUncheckServers.AutoSize = true;
			this.checkBoxCheckUncheckServers.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxCheckUncheckServers.Location = new System.Drawing.Point(12, 25);
			this.checkBoxCheckUncheckServers.Name = "checkBoxCheckUncheckServers";
			this.checkBoxCheckUncheckServers.Size = new System.Drawing.Size(15, 14);
			this.checkBoxCheckUncheckServers.TabIndex = 1;
			this.checkBoxCheckUncheckServers.UseVisualStyleBackColor = false;
			this.checkBoxCheckUncheckServers.CheckedChanged += new System.EventHandler(this.OnCheckedChangedServers);
			// 
			// listView
			// 
			this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listView.CheckBoxes = true;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderPingServers,
            this.columnHeaderServerResponse});
			this.listView.ContextMenuStrip = this.contextMenuStripServices;
			this.listView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.Location = new System.Drawing.Point(6, 19);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(706, 250);
			this.listView.TabIndex = 0;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnItemCheckedListViewServices);
			this.listView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnItemCheckListViewService);
			// 
			// columnHeaderPingServers
			// 
			this.columnHeaderPingServers.Text = "    Servers";
			this.columnHeaderPingServers.Width = 200;
			// 
			// columnHeaderServerResponse
			// 
			this.columnHeaderServerResponse.Text = "Server Response";
			this.columnHeaderServerResponse.Width = 480;
			// 
			// contextMenuStripServices
			// 
			this.contextMenuStripServices.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemServicesCheck,
            this.toolStripMenuItemServicesUncheck});
			this.contextMenuStripServices.Name = "contextMenuStripServices";
			this.contextMenuStripServices.Size = new System.Drawing.Size(115, 48);
			this.contextMenuStripServices.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningContextMenuServices);
			// 
			// toolStripMenuItemServicesCheck
			// 
			this.toolStripMenuItemServicesCheck.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemServicesCheck.Image")));
			this.toolStripMenuItemServicesCheck.Name = "toolStripMenuItemServicesCheck";
			this.toolStripMenuItemServicesCheck.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemServicesCheck.Text = "Check";
			this.toolStripMenuItemServicesCheck.Click += new System.EventHandler(this.OnClickContextServicesCheck);
			// 
			// toolStripMenuItemServicesUncheck
			// 
			this.toolStripMenuItemServicesUncheck.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemServicesUncheck.Image")));
			this.toolStripMenuItemServicesUncheck.Name = "toolStripMenuItemServicesUncheck";
			this.toolStripMenuItemServicesUncheck.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemServicesUncheck.Text = "Uncheck";
			this.toolStripMenuItemServicesUncheck.Click += new System.EventHandler(this.OnClickContextServicesUncheck);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "start.png");
			this.imageList.Images.SetKeyName(1, "stop.png");
			// 
			// groupBoxFeeds
			// 
			this.groupBoxFeeds.Controls.Add(this.checkBoxCheckUncheckUrls);
			this.groupBoxFeeds.Controls.Add(this.buttonAdd);
			this.groupBoxFeeds.Controls.Add(this.textBoxFeeds);
			this.groupBoxFeeds.Controls.Add(this.listViewUrls);
			this.groupBoxFeeds.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFeeds.Location = new System.Drawing.Point(0, 0);
			this.groupBoxFeeds.Name = "groupBoxFeeds";
			this.groupBoxFeeds.Size = new System.Drawing.Size(718, 144);
			this.groupBoxFeeds.TabIndex = 1;
			this.groupBoxFeeds.TabStop = false;
			this.groupBoxFeeds.Text = "RSS Urls list";
			// 
			// checkBoxCheckUncheckUrls
			// 
			this.checkBoxCheckUncheckUrls.AutoSize = true;
			this.checkBoxCheckUncheckUrls.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxCheckUncheckUrls.Location = new System.Drawing.Point(12, 51);
			this.checkBoxCheckUncheckUrls.Name = "checkBoxCheckUncheckUrls";
			this.checkBoxCheckUncheckUrls.Size = new System.Drawing.Size(15, 14);
			this.checkBoxCheckUncheckUrls.TabIndex = 3;
			this.checkBoxCheckUncheckUrls.UseVisualStyleBackColor = false;
			this.checkBoxCheckUncheckUrls.CheckedChanged += new System.EventHandler(this.OnCheckedChangedUrls);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAdd.Enabled = false;
			this.buttonAdd.Location = new System.Drawing.Point(635, 17);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.OnClickAdd);
			// 
			// textBoxFeeds
			// 
			this.textBoxFeeds.ActivateCtrlA = true;
			this.textBoxFeeds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxFeeds.FocusSelect = false;
			this.textBoxFeeds.Location = new System.Drawing.Point(6, 19);
			this.textBoxFeeds.Name = "textBoxFeeds";
			this.textBoxFeeds.Size = new System.Drawing.Size(623, 20);
			this.textBoxFeeds.TabIndex = 0;
			this.textBoxFeeds.WaterText = "http://www.example.com/rss.xml";
			this.textBoxFeeds.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxFeeds.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.textBoxFeeds.TextChanged += new System.EventHandler(this.OnTextChangedUrl);
			// 
			// listViewUrls
			// 
			this.listViewUrls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewUrls.BackColor = System.Drawing.Color.White;
			this.listViewUrls.CheckBoxes = true;
			this.listViewUrls.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderUrls,
            this.columnHeaderLastPingedDate,
            this.columnHeaderStatistics});
			this.listViewUrls.ContextMenuStrip = this.contextMenuStripUrls;
			this.listViewUrls.FullRowSelect = true;
			this.listViewUrls.GridLines = true;
			this.listViewUrls.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewUrls.Location = new System.Drawing.Point(6, 45);
			this.listViewUrls.Name = "listViewUrls";
			this.listViewUrls.Size = new System.Drawing.Size(706, 93);
			this.listViewUrls.TabIndex = 2;
			this.listViewUrls.UseCompatibleStateImageBehavior = false;
			this.listViewUrls.View = System.Windows.Forms.View.Details;
			this.listViewUrls.DoubleClick += new System.EventHandler(this.OnDoubleClickUrlsList);
			// 
			// columnHeaderUrls
			// 
			this.columnHeaderUrls.Text = "    Urls";
			this.columnHeaderUrls.Width = 400;
			// 
			// columnHeaderLastPingedDate
			// 
			this.columnHeaderLastPingedDate.Text = "Last Ping Date";
			this.columnHeaderLastPingedDate.Width = 120;
			// 
			// columnHeaderStatistics
			// 
			this.columnHeaderStatistics.Text = "Statistics";
			this.columnHeaderStatistics.Width = 160;
			// 
			// contextMenuStripUrls
			// 
			this.contextMenuStripUrls.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUrlEdit,
            this.toolStripMenuItemUrlRemove,
            this.toolStripSeparator5,
            this.toolStripMenuItemUrlCheck,
            this.toolStripMenuItemUrlUncheck});
			this.contextMenuStripUrls.Name = "contextMenuStripUrls";
			this.contextMenuStripUrls.Size = new System.Drawing.Size(115, 98);
			this.contextMenuStripUrls.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningContextMenuUrl);
			// 
			// toolStripMenuItemUrlEdit
			// 
			this.toolStripMenuItemUrlEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemUrlEdit.Image")));
			this.toolStripMenuItemUrlEdit.Name = "toolStripMenuItemUrlEdit";
			this.toolStripMenuItemUrlEdit.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemUrlEdit.Text = "Edit";
			this.toolStripMenuItemUrlEdit.Click += new System.EventHandler(this.OnClickContextUrlEdit);
			// 
			// toolStripMenuItemUrlRemove
			// 
			this.toolStripMenuItemUrlRemove.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemUrlRemove.Image")));
			this.toolStripMenuItemUrlRemove.Name = "toolStripMenuItemUrlRemove";
			this.toolStripMenuItemUrlRemove.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemUrlRemove.Text = "Remove";
			this.toolStripMenuItemUrlRemove.Click += new System.EventHandler(this.OnClickContextUrlRemove);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(111, 6);
			// 
			// toolStripMenuItemUrlCheck
			// 
			this.toolStripMenuItemUrlCheck.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemUrlCheck.Image")));
			this.toolStripMenuItemUrlCheck.Name = "toolStripMenuItemUrlCheck";
			this.toolStripMenuItemUrlCheck.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemUrlCheck.Text = "Check";
			this.toolStripMenuItemUrlCheck.Click += new System.EventHandler(this.OnClickContextUrlCheck);
			// 
			// toolStripMenuItemUrlUncheck
			// 
			this.toolStripMenuItemUrlUncheck.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemUrlUncheck.Image")));
			this.toolStripMenuItemUrlUncheck.Name = "toolStripMenuItemUrlUncheck";
			this.toolStripMenuItemUrlUncheck.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemUrlUncheck.Text = "Uncheck";
			this.toolStripMenuItemUrlUncheck.Click += new System.EventHandler(this.OnClickContextUrlUncheck);
			// 
			// splitContainer
			// 
			this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer.Location = new System.Drawing.Point(12, 68);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.groupBoxFeeds);
			this.splitContainer.Panel1MinSize = 144;
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.groupBoxServices);
			this.splitContainer.Size = new System.Drawing.Size(718, 423);
			this.splitContainer.SplitterDistance = 144;
			this.splitContainer.TabIndex = 1;
			// 
			// RSSPinger
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(742, 516);
			this.Controls.Add(this.splitContainer);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.toolStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(750, 550);
			this.Name = "RSSPinger";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Submit RSS";
			this.Load += new System.EventHandler(this.OnLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.groupBoxServices.ResumeLayout(false);
			this.groupBoxServices.PerformLayout();
			this.contextMenuStripServices.ResumeLayout(false);
			this.groupBoxFeeds.ResumeLayout(false);
			this.groupBoxFeeds.PerformLayout();
			this.contextMenuStripUrls.ResumeLayout(false);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region View handler
		/// <summary>
		/// Builds the service list from PingServices.txt, one tab-separated line per service,
		/// skipping empty lines and lines that start with '#'. Each line adds a PingInfo and a
		/// checked row at the same index. The saved feeds are then restored from the UrlsListInfo
		/// settings key.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			// Services: name, URL, variables, success regex and group, type, must parse, error regex
			m_PingInfoStruct = new List<PingInfo>();
			foreach (string line in File.ReadAllLines(Globals.GetPath("PingServices.txt")))
			{
				if (line.Length == 0 || line.StartsWith("#"))
				{
					continue;
				}

				string[] fields = line.Split('\t');
				// Fields 4 and 5 are parsed as integers, and field 6 is true only when it is
				// exactly 1. A line with fewer than eight fields, a bad number or a bad pattern
				// throws and stops loading.
				m_PingInfoStruct.Add(new PingInfo(fields[0], fields[1], fields[2], new Regex(fields[3]), Int32.Parse(fields[4]), 
					Int32.Parse(fields[5]), fields[6] == "1", new Regex(fields[7])));

				ListViewItem item = new ListViewItem(fields[0]);
				item.Checked = true;
				item.SubItems.Add(String.Empty);
				listView.Items.Add(item);
			}
			// Syncs the master check box and the group title once all rows exist; the null event
			// args are not read.
			OnItemCheckedListViewServices(listView, null);

			// Feeds: a sub key for each
			DataKey dataKey = Settings.RootKey.GetSubKey("UrlsListInfo");
			if (dataKey != null)
			{
				foreach (string url in dataKey.SubKeyNames)
				{
					// Every restored feed comes back as a checked row.
					SaveUrlAndUrlInfo(LoadUrlAndUrlInfo(dataKey.GetSubKey(url)));
				}
			}
		}

		/// <summary>
		/// Clears m_Working so a running ping stops at its next check. It then rebuilds the
		/// UrlsListInfo key from the rows, with each sub key named by the row's URL text, and saves
		/// the settings.
		/// </summary>
		private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			DataKey dataKey = new DataKey();

			// Stop the ping
			m_Working = false;

			for (int i = 0; i < listViewUrls.Items.Count; i++)
			{
				dataKey.SetSubKey(listViewUrls.Items[i].Text, listViewUrls.Items[i].Tag as DataKey);
			}
			Settings.RootKey.SetSubKey("UrlsListInfo", dataKey);
			Settings.Save();
		}

		/// <summary>
		/// Needs at least one checked feed and one checked service. When idle, an unregistered copy
		/// first asks the user to register: Yes opens registration and cancels the start, No
		/// carries on. A click during a run only disables the button and clears m_Working;
		/// PingProcess sees the flag and finishes through ShowPingStoppedByUser.
		/// </summary>
		private void OnClickStart(object sender, System.EventArgs e)
		{
			Thread thread = null;

			if (CheckListForCheckedUrls() == false)
			{
				return;
			}
	
			if (CheckListForCheckedItems() == false)
			{
				return;
			}
			
			if (m_Working == false)
			{
				if (Protection.Registered == false)
				{
					if (MessageDialog.Show(LangDic.GetText("strNotRegVersion"), EMessageType.YesNo, EMessageImage.Worning) == DialogResult.Yes)
					{
						RegisterForm.ShowForm(this);
						return;
					}
				}

				// Start new thread
				thread = new Thread (new ThreadStart(this.PingProcess));
				// A background thread, so the process can exit while a run is in progress.
				thread.IsBackground = true;
			
				// Disable controls
				EnableControls(false);
			
				// Started after EnableControls(false), so m_Working is already true when
				// PingProcess first checks it.
				thread.Start();
			}
			else
			{
				// Disable button
				buttonStart.Enabled = false;
				m_Working = false;
			}
		}
		
		private void OnClickOptions(object sender, System.EventArgs e)
		{
			m_OptionsDialog.ShowDialog();
		}

		private void OnClickRegister(object sender, System.EventArgs e)
		{
			RegisterForm.ShowForm(this);
		}

		private void OnClickCheckForUpdate(object sender, System.EventArgs e)
		{
			Globals.DoShellCommand(Globals.GetPath("Updater.exe"));
		}

		private void OnClickAboutUs(object sender, System.EventArgs e)
		{
			m_AboutUsDialog.ShowDialog();
		}

		/// <summary>
		/// Rejects a URL whose text exactly matches an existing row and points at that row instead.
		/// Otherwise it fetches the feed on a background thread, so the window stays responsive.
		/// </summary>
		private void OnClickAdd(object sender, System.EventArgs e)
		{
			Thread thread;

			for(int i = 0; i < listViewUrls.Items.Count; i++)
			{
				if (listViewUrls.Items[i].Text == textBoxFeeds.Text)
				{
					toolTip.Show(LangDic.GetText("str_UrlExistInTheList"), listViewUrls, 5000);
					listViewUrls.Items[i].EnsureVisible();
					listViewUrls.Items[i].Selected = true;
					listViewUrls.Focus();			
					return;
				}
			}
			
			thread = new Thread(new ThreadStart(this.InitializePingInfo));
			thread.IsBackground = true;
			thread.Start();
		}
		
		/// <summary>
		/// Cancels the menu when nothing is selected, and offers Edit only when exactly one row is
		/// selected.
		/// </summary>
		private void OnOpeningContextMenuUrl(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (listViewUrls.SelectedItems.Count == 0)
			{
				e.Cancel = true;
			}
			else if (listViewUrls.SelectedItems.Count == 1)
			{
				toolStripMenuItemUrlEdit.Visible = true;
			}
			else
			{
				toolStripMenuItemUrlEdit.Visible = false;
			}
		}

		private void OnClickContextUrlEdit(object sender, System.EventArgs e)
		{
			RSSUrlInfoDialog rssUrlInfoDialog = null;
			ListViewItem item = null;

			// Edit is shown only when exactly one row is selected, so index 0 is that row.
			item = listViewUrls.SelectedItems[0];
			m_RssUrlInfo = LoadUrlAndUrlInfo(item.Tag);

			rssUrlInfoDialog = new RSSUrlInfoDialog
				(
					m_RssUrlInfo.Url,
					m_RssUrlInfo.SiteUrl,
					m_RssUrlInfo.Description,
					m_RssUrlInfo.Title,
					m_RssUrlInfo.Category,
					m_RssUrlInfo.Name,
					m_RssUrlInfo.Mail
				);

			if (rssUrlInfoDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			m_RssUrlInfo = new RSSUrlInfo(rssUrlInfoDialog.Url, rssUrlInfoDialog.Title, rssUrlInfoDialog.SiteUrl, rssUrlInfoDialog.Description, 
				rssUrlInfoDialog.Category, rssUrlInfoDialog.Name, rssUrlInfoDialog.EMail);

			UpdateUrlAndUrlInfo(m_RssUrlInfo, item);
		}
		
		/// <summary>
		/// Each pass removes the first selected row, which shrinks SelectedItems, so the count is
		/// taken beforehand. The matching settings sub key is removed too.
		/// </summary>
		private void OnClickContextUrlRemove(object sender, System.EventArgs e)
		{
			int selectedItemsCount;
			DataKey dataKey = null;

			selectedItemsCount = listViewUrls.SelectedItems.Count;
			for(int i = 0; i < selectedItemsCount; i++)
			{
				dataKey = Settings.RootKey.GetSubKey("UrlsListInfo");
				if (dataKey != null)
				{
					dataKey.RemoveSubKey(listViewUrls.SelectedItems[0].Text);
				}

				listViewUrls.SelectedItems[0].Remove();
			}
		}

		private void OnClickContextUrlCheck(object sender, System.EventArgs e)
		{
			for(int i = 0; i < listViewUrls.SelectedItems.Count; i++)
			{
				listViewUrls.SelectedItems[i].Checked = true;
			}
		}

		private void OnClickContextUrlUncheck(object sender, System.EventArgs e)
		{
			for(int i = 0; i < listViewUrls.SelectedItems.Count; i++)
			{
				listViewUrls.SelectedItems[i].Checked = false;
			}
		}

		private void OnDoubleClickUrlsList(object sender, System.EventArgs e)
		{
		}

		private void OnOpeningContextMenuServices(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (listView.SelectedItems.Count == 0)
			{
				e.Cancel = true;
			}
		}
		
		private void OnClickContextServicesCheck(object sender, System.EventArgs e)
		{
			for(int i = 0; i < listView.SelectedItems.Count; i++)
			{
				listView.SelectedItems[i].Checked = true;
			}
		}

		private void OnClickContextServicesUncheck(object sender, System.EventArgs e)
		{
			for(int i = 0; i < listView.SelectedItems.Count; i++)
			{
				listView.SelectedItems[i].Checked = false;
			}
		}

		/// <summary>
		/// Add is enabled only while the text box's own URL check passes.
		/// </summary>
		private void OnTextChangedUrl(object sender, System.EventArgs e)
		{
			buttonAdd.Enabled = textBoxFeeds.ValidateUrl();
		}

		/// <summary>
		/// Keeps the master check box and the group title in step with the rows. The box is checked
		/// only when every row is checked, which includes an empty list, and the title shows the
		/// total and checked counts. m_MustCheck is raised around the assignment so the box's
		/// change handler does not re-check every row.
		/// </summary>
		private void OnItemCheckedListViewServices(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			if (m_UpdateList == false)
			{
				bool allItemsAreChecked = true;

				for(int i = 0; i < listView.Items.Count; i++)
				{
					if (listView.Items[i].Checked == false)
					{
						allItemsAreChecked = false;
						break;
					}
				}

				m_MustCheck = true;
				checkBoxCheckUncheckServers.Checked = allItemsAreChecked;
				m_MustCheck = false;

				int totalCheckedItemsCount = 0;

				for(int i = 0; i < listView.Items.Count; i++)
				{
					if (listView.Items[i].Checked == true)
					{
						totalCheckedItemsCount++;
					}
				}
				
				groupBoxServices.Text = LangDic.GetText("groupBoxServices") + 
					String.Format(LangDic.GetText("str_Total"), 
					listView.Items.Count, totalCheckedItemsCount);
			}
		}
		
		/// <summary>
		/// Applies the master box to every row under m_UpdateList, so the per-row handler skips its
		/// recount, then recounts once.
		/// </summary>
		private void OnCheckedChangedServers(object sender, System.EventArgs e)
		{
			if (m_MustCheck == false)
			{
				listView.BeginUpdate();
				m_UpdateList = true;
				for(int i = 0; i < listView.Items.Count; i++)
				{
					listView.Items[i].Checked = checkBoxCheckUncheckServers.Checked;
				}
				m_UpdateList = false;
				listView.EndUpdate();

				// Count them once, in the group's title
				OnItemCheckedListViewServices(listView, null);
			}
		}

		/// <summary>
		/// Copies the master box's state to every feed row.
		/// </summary>
		private void OnCheckedChangedUrls(object sender, System.EventArgs e)
		{
			// ListView list
			bool value = checkBoxCheckUncheckUrls.Checked;
			int listCount = listViewUrls.Items.Count;
			for (int i = 0; i < listCount; i++)
			{
				listViewUrls.Items[i].Checked = value;
			}
		}

		/// <summary>
		/// During a run, check changes on service rows are undone before they apply, so the rows
		/// PingProcess reads stay fixed.
		/// </summary>
		private void OnItemCheckListViewService(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (m_Working == true)
			{
				e.NewValue = e.CurrentValue;
			}
		}
		
		/// <summary>
		/// Replaces the manual submission dialog's list with the details of the checked feeds, then
		/// shows the dialog modally.
		/// </summary>
		private void OnClickManual(object sender, System.EventArgs e)
		{
			if (CheckListForCheckedUrls() == false)
			{
				return;
			}

			m_ManualSubmission.RssInfoList.Clear();
			for(int i = 0; i < listViewUrls.Items.Count; i++)
			{
				if (listViewUrls.Items[i].Checked == false)
				{
					continue;
				}

				m_ManualSubmission.RssInfoList.Add(LoadUrlAndUrlInfo(listViewUrls.Items[i].Tag));
			}
			m_ManualSubmission.LoadRssInfos();
			m_ManualSubmission.ShowDialog();
		}
		#endregion

		#region Window Form Methodes: Dispose()
		/// <summary>
		/// Disposes the designer container, then calls the base method even if that throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeControls();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
		#endregion
	}
}
