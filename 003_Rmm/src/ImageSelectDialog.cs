using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Rmm.Properties;

namespace Rmm
{
	/// <summary>
	/// Chooses the normal and the rollover image of an image property (MyImageEditor). Each is a
	/// file of the project's rm-images folder, an absolute URL, or none. On OK, info holds the
	/// choice with the size of the images.
	/// </summary>
	internal partial class ImageSelectDialog : Form
	{
		private const int NORMAL = 0;
		private const int OVER = 1;
		private static readonly string[] IMAGE_EXTENSIONS = { ".gif", ".jpg", ".jpeg", ".png", ".bmp" };

		internal ImagesInfo info = new ImagesInfo();

		private ImageType imageType;
		private string imageFolder;
		private string imagePath;
		private uint iconWidth;
		private uint iconHeight;

		// per state, indexed by NORMAL and OVER
		private string[] src = new string[2];
		private Image[] image = new Image[2];
		private ComboBox[] combos;
		private TextBox[] urlBoxes;
		private PictureBox[] pictures;
		private Label[] sizeLabels;
		// set while the lists are filled, so that their selection events are ignored
		private bool filling = false;

		/// <summary>
		/// normalImageSrc and overImageSrc are the current values: a file name relative to the
		/// menu's image path, an absolute URL, or null.
		/// </summary>
		internal ImageSelectDialog(string normalImageSrc, string overImageSrc, Data data, ImageType imageType)
		{
			InitializeComponent();
			AcceptButton = btnOkay;
			CancelButton = btnCancel;

			combos = new ComboBox[] { comboNormal, comboOver };
			urlBoxes = new TextBox[] { textNormalUrl, textOverUrl };
			pictures = new PictureBox[] { pictureNormal, pictureOver };
			sizeLabels = new Label[] { labelNormalSize, labelOverSize };

			this.imageType = imageType;
			imageFolder = Global.BuildFilePath(data.formMain.projFldr, Global.FOLDER_NAME_IMAGE);
			// relative sources are read from the image path the preview uses, as MyImageEditor does
			imagePath = ClientUtil.GetInfAttribAsString(data.browser, ClientConsts.IDX_INF_ATR_IMAGE_PATH);
			// the icon size of the menu settings (MenuSettingsData.IconWidth and IconHeight)
			if (imageType == ImageType.ConformIcon)
			{
				iconWidth = ClientUtil.GetInfAttribAsUint(data.browser, ClientConsts.IDX_INF_ATR_ICON_IMAGE_WIDTH);
				iconHeight = ClientUtil.GetInfAttribAsUint(data.browser, ClientConsts.IDX_INF_ATR_ICON_IMAGE_HEIGHT);
			}

			helpProvider.HelpNamespace = Global.HelpUrl;
			if (imageType == ImageType.Background)
			{
				Text = Resources.DLG_TITLE_BACKGROUND;
				helpProvider.SetHelpKeyword(this, Global.HELP_KEYWORD_SELECT_BACKGROUND_IMAGES);
			}
			else
			{
				Text = Resources.DLG_TITLE_IMAGES;
				helpProvider.SetHelpKeyword(this, Global.HELP_KEYWORD_SELECT_IMAGES);
			}

			// MyImageEditor turns the watcher on while the dialog is open; it refills the lists.
			fileSystemWatcher.Path = imageFolder;

			src[NORMAL] = normalImageSrc;
			src[OVER] = overImageSrc;
			for (int state = NORMAL; state <= OVER; state++)
			{
				urlBoxes[state].Text = Resources.NO_IMAGE_URL_TEXT;
				// A current image that cannot be read shows the error icon; OK then asks for
				// another choice.
				if (src[state] != null)
				{
					try
					{
						image[state] = LoadImage(src[state]);
					}
					catch
					{
						image[state] = null;
					}
				}
			}
			FillLists();

			// Current images that no longer conform (their sizes differ, or an icon does not have
			// the menu's icon size) are removed: info.refreshProperties asks the property to clear
			// the images.
			Shown +=
				delegate(object sender, EventArgs e)
				{
					string msg = GetConformError();
					if (msg != null)
					{
						Global.ErrorBox(msg);
						info.refreshProperties = true;
						DialogResult = DialogResult.OK;
					}
				};
		}

		private Image LoadImage(string imageSrc)
		{
			string url = Global.IsAbsoluteUrl(imageSrc) ? imageSrc : imagePath + "/" + imageSrc;
			byte[] bytes = new WebClient().DownloadData(url);
			// the stream stays open for the life of the image, as GDI+ needs it
			return Image.FromStream(new MemoryStream(bytes));
		}

		/// <summary>
		/// The image files of the rm-images folder, by name; the subfolders (rc) are left out.
		/// </summary>
		private string[] GetImageFiles()
		{
			ArrayList files = new ArrayList();
			foreach (string path in Directory.GetFiles(imageFolder))
			{
				string ext = Path.GetExtension(path).ToLower();
				if (Array.IndexOf(IMAGE_EXTENSIONS, ext) != -1)
					files.Add(Path.GetFileName(path));
			}
			files.Sort();
			return (string[])files.ToArray(typeof(string));
		}

		private void FillLists()
		{
			string[] files = GetImageFiles();
			filling = true;
			for (int state = NORMAL; state <= OVER; state++)
			{
				combos[state].Items.Clear();
				combos[state].Items.Add(Global.NONE);
				combos[state].Items.AddRange(files);
			}
			filling = false;
			ShowState(NORMAL);
			ShowState(OVER);
		}

		/// <summary>
		/// Shows the choice of one state: the file selected in the list ((none) for no image, no
		/// selection for a URL or a file not in the folder), the URL, the image and its size.
		/// </summary>
		private void ShowState(int state)
		{
			filling = true;
			combos[state].SelectedIndex = src[state] == null ? 0 : combos[state].Items.IndexOf(src[state]);
			filling = false;

			if (src[state] != null && Global.IsAbsoluteUrl(src[state]))
				urlBoxes[state].Text = src[state];

			if (image[state] != null)
			{
				pictures[state].Image = image[state];
				sizeLabels[state].Text = image[state].Width + " x " + image[state].Height;
			}
			else
			{
				pictures[state].Image = src[state] == null ? null : Resources.icon_error;
				sizeLabels[state].Text = string.Empty;
			}
		}

		/// <summary>
		/// The message for images that cannot be used together, or null. Background images may
		/// differ in size; the others need one size for both states, and icons the icon size of
		/// the menu settings.
		/// </summary>
		private string GetConformError()
		{
			if (imageType != ImageType.Background && image[NORMAL] != null && image[OVER] != null
				&& image[NORMAL].Size != image[OVER].Size)
				return Resources.BAD_SYNC_STATE;

			if (imageType == ImageType.ConformIcon)
			{
				for (int state = NORMAL; state <= OVER; state++)
				{
					if (image[state] != null && (image[state].Width != iconWidth || image[state].Height != iconHeight))
						return string.Format(Resources.BAD_SYNC_ICON, iconWidth, iconHeight);
				}
			}
			return null;
		}

		private void combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (filling) return;

			int state = Array.IndexOf(combos, sender);
			ComboBox combo = combos[state];
			string file = combo.SelectedIndex > 0 ? (string)combo.SelectedItem : null;
			Image img = null;
			if (file != null)
			{
				try
				{
					img = LoadImage(file);
				}
				catch
				{
					Global.ErrorBox(string.Format(Resources.IMAGE_FAIL_FILE, file));
					// back to the previous choice
					ShowState(state);
					return;
				}
			}
			src[state] = file;
			image[state] = img;
			urlBoxes[state].Text = Resources.NO_IMAGE_URL_TEXT;
			ShowState(state);
		}

		private void btnUrl_Click(object sender, EventArgs e)
		{
			int state = sender == btnNormalUrl ? NORMAL : OVER;
			string url = urlBoxes[state].Text.Trim();
			if (!Global.IsAbsoluteUrl(url))
			{
				Global.ErrorBox(Resources.BAD_IMAGE_URL);
				urlBoxes[state].Focus();
				return;
			}
			Image img;
			try
			{
				img = LoadImage(url);
			}
			catch
			{
				Global.ErrorBox(string.Format(Resources.IMAGE_FAIL_URL, url));
				urlBoxes[state].Focus();
				return;
			}
			src[state] = url;
			image[state] = img;
			ShowState(state);
		}

		private void fileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
		{
			FillLists();
		}

		/// <summary>
		/// OK closes the dialog only for a usable choice: every URL typed is applied, every image
		/// chosen can be read, and the images conform. Width and height are those of the normal
		/// image, or of the rollover image when there is no normal image.
		/// </summary>
		private void btnOkay_Click(object sender, EventArgs e)
		{
			for (int state = NORMAL; state <= OVER; state++)
			{
				string url = urlBoxes[state].Text.Trim();
				if (url != string.Empty && url != Resources.NO_IMAGE_URL_TEXT && url != src[state])
				{
					Global.ErrorBox(Resources.IMAGE_URL_NOT_APPLIED);
					urlBoxes[state].Focus();
					return;
				}
				if (src[state] != null && image[state] == null)
				{
					Global.ErrorBox(string.Format(Global.IsAbsoluteUrl(src[state])
						? Resources.IMAGE_FAIL_URL : Resources.IMAGE_FAIL_FILE, src[state]));
					return;
				}
			}

			string msg = GetConformError();
			if (msg != null)
			{
				Global.ErrorBox(msg);
				return;
			}

			info.imageNormal = src[NORMAL];
			info.imageOver = src[OVER];
			Image sizeImage = image[NORMAL] != null ? image[NORMAL] : image[OVER];
			if (sizeImage != null)
			{
				info.width = (uint)sizeImage.Width;
				info.height = (uint)sizeImage.Height;
			}
			DialogResult = DialogResult.OK;
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			Global.SendF1();
		}
	}
}
