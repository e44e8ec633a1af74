/*
 * Shows one serialised workspace part as XML in a modal WPF window with an AvalonEdit editor,
 * offering folding, syntax colouring and attribute completion, and saves the edited text back
 * through SerialisationHelper. DisplayEditor drives the setup: it reads the view's caption, id and
 * type, loads the serialised part twice (one copy kept as text for later comparison, one placed in
 * the editor), and rebuilds folding so only the matching View stays open. It then places anchors
 * around the View's Caption value before showing the dialog. The caption is kept in step both
 * ways: typing inside the anchored span updates CurrentViewCaption, and setting CurrentViewCaption
 * rewrites the span. Saving validates the root attributes first; closing asks about unsaved
 * changes and then reports the saved view through CloseEditor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Folding;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Forms = System.Windows.Forms;
using S200CP = Schema.V7_0;
using SyreFen.HelperClasses;

namespace SyreFen.TextEditor
{
    /// <summary>
    /// Interaction logic for InternalXMLTextEditor.xaml
    /// </summary>
    public partial class InternalXMLTextEditor : Window, ITextEditor, INotifyPropertyChanged
    {
        /// <summary>
        /// The completion popup currently open, or null when none is open; its Closed handler
        /// resets it to null so the next qualifying keystroke can open a new one.
        /// </summary>
        private CompletionWindow completionWindow;

        private string currentFileName = string.Empty;
        /// <summary>
        /// Id of the View being edited; CollapseSection uses it to find which View fold to leave
        /// open.
        /// </summary>
        private string currentContentPartID = string.Empty;
        private string currentPartType = string.Empty;
        private string currentContentPartCaption = string.Empty;

        /// <summary>
        /// Anchors around the Caption attribute value on the first "&lt;View" line, so the span
        /// follows edits made elsewhere in the document.
        /// </summary>
        private TextAnchor captionStartAnchor;
        private TextAnchor captionEndAnchor;
        /// <summary>
        /// Offset of the start anchor when the anchors were created; SyncXMLWithCaption replaces
        /// text from this offset.
        /// </summary>
        private int captionStartLock = 0;
        private int captionEndLock = 0;
        /// <summary>
        /// Stays false until SetCaptionTextAnchors finds a "&lt;View" line with a Caption
        /// attribute; both caption sync methods do nothing while it is false.
        /// </summary>
        private bool hasAnchors = false;

        public event EventHandler<TextEditorCloseEventArgs> CloseEditor;
        private bool useExtendedSyntaxHighlighting = true;

        /// <summary>
        /// Characters that keep the completion list filtering instead of committing the selected
        /// entry; any other non-letter, non-digit character commits it.
        /// </summary>
        List<char> EXCLUDED_CHAR_LIST = new List<char>() { '.', '#', '/', '\\' };
        public bool IsDirty { get; private set; }
        /// <summary>
        /// Serialised text of the part as it was when loaded; OnClosing compares it with the
        /// serialised SavedView to decide whether anything really changed.
        /// </summary>
        public string OriginalViewOnLoad { get; set; }

        private FoldingManager foldingManager;

        private AbstractFoldingStrategy foldingStrategy;

        #region ctors and Initialisation

        public InternalXMLTextEditor()
        {
            // The window is its own data context, so the XAML bindings (caption,
            // CanHaveActionsAndReports, commands) resolve against this class.
            DataContext = this;
            // Runs before InitializeComponent, so the "S200CP" definition is already registered
            // when the markup is loaded.
            LoadHighlightingDefinition();
            InitializeComponent();
            this.IsDirty = false;
            // TextEntering can commit an open completion before a character is inserted;
            // TextEntered opens completion after it and syncs the caption.
            this.textEditor.TextArea.TextEntering += textEditor_TextArea_TextEntering;
            this.textEditor.TextArea.TextEntered += textEditor_TextArea_TextEntered;
            //NB TextArea_PreviewKeyDown mus be attached BEFORE creation of the ContextMenu
            this.textEditor.TextArea.PreviewKeyDown += new KeyEventHandler(TextArea_PreviewKeyDown);
            // Deletions do not raise TextEntered, so KeyUp covers Backspace and Delete for caption
            // syncing.
            this.textEditor.TextArea.KeyUp += new KeyEventHandler(TextArea_KeyUp);

            this.textEditor.TextArea.SelectionBrush = System.Windows.Media.Brushes.LightBlue;
            this.textEditor.TextArea.SelectionForeground = System.Windows.Media.Brushes.Black;

            //Attach the data context so that the commands can bind
            textEditor.ContextMenu.DataContext = this;
        }

        /// <summary>
        /// Restores the normal selection colour, undoing the red highlight that HandleXMLError
        /// applies to an error line.
        /// </summary>
        void TextArea_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            textEditor.TextArea.SelectionBrush = System.Windows.Media.Brushes.LightBlue;
        }

        void TextArea_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.Key == Key.Back) | (e.Key == Key.Delete))
            {
                SyncCaptionWithXML();
            }
        }

        /// <summary>
        /// Calls the default constructor first, then chooses between the custom "S200CP" colouring
        /// with folding (true) and the plain XML highlighting (false).
        /// </summary>
        public InternalXMLTextEditor(bool useExtendedHighlights)
            : this()
        {
            this.useExtendedSyntaxHighlighting = useExtendedHighlights;
        }

        /// <summary>
        /// Scans the lines in order and stops at the first one that starts with "&lt;View" and
        /// contains "Caption="; if none is found, the anchors and hasAnchors are left as they were.
        /// </summary>
        private void SetCaptionTextAnchors()
        {
            foreach (DocumentLine line in this.textEditor.Document.Lines)
            {
                var currentLine = textEditor.Document.GetText(line.Offset, line.Length);
                var trimmedLine = currentLine.Trim();

                if (trimmedLine.StartsWith("<View") && trimmedLine.Contains("Caption="))
                {
                    // The regex is built but not used; the offsets below come from plain index
                    // searches.
                    var regex = new System.Text.RegularExpressions.Regex("Caption=\"([A-Za-z0-9\\s]*)\"");
                    var currentindex = currentLine.LastIndexOf("Caption=");
                    // Skips the 9 characters of Caption=" to land on the first character of the
                    // value. For a line <View Caption="Face">, "Caption=" is at index 6, the start
                    // is 15 ('F'), the closing quote is found at 19, and the span is the 4
                    // characters "Face".
                    var startCaptionIndex = currentindex + ("Caption=".Length + 1);
                    var captionStartAnchorOffset = line.Offset + startCaptionIndex;
                    var captionEndIndex = currentLine.IndexOf('\"', startCaptionIndex);
                    var captionEndAnchorOffset = line.Offset + captionEndIndex;

                    captionStartAnchor = this.textEditor.Document.CreateAnchor(captionStartAnchorOffset);
                    // SurviveDeletion keeps the anchor alive when the text around it is deleted,
                    // so clearing the caption does not lose the span.
                    captionStartAnchor.SurviveDeletion = true;
                    captionStartAnchor.MovementType = AnchorMovementType.Default;
                    captionEndAnchor = textEditor.Document.CreateAnchor(captionEndAnchorOffset);
                    captionEndAnchor.SurviveDeletion = true;
                    captionEndAnchor.MovementType = AnchorMovementType.Default;

                    captionStartLock = captionStartAnchor.Offset;
                    captionEndLock = captionEndAnchor.Offset;
                    hasAnchors = true;
                    break;
                }
            }
        }


        /// <summary>
        /// After every typed text, the caption is synced first. Then, if no popup is open and the
        /// character before the one just typed is a quote on a line containing Target=, a
        /// completion window for reports or actions opens.
        /// </summary>
        void textEditor_TextArea_TextEntered(object sender, TextCompositionEventArgs e)
        {
            SyncCaptionWithXML();

            if (completionWindow == null)
            {

                var area = (TextArea)sender;
                var caretLocation = area.Caret.Location;
                var line = textEditor.Document.GetLineByNumber(caretLocation.Line);
                // Only a line that passes the quote and Target= check gets a window; its full text
                // is returned for the tag test below.
                if (DetermineCaretPositionInDocument(line, caretLocation, out string currentLineText))
                {
                    completionWindow = new CompletionWindow(textEditor.TextArea);
                    var trimmedlineText = currentLineText.Trim();
                    List<ICompletionData> completionList = null;

                    //Note: Don't new up a list here as the list is referenced in the view.
                    IList<ICompletionData> data = completionWindow.CompletionList.CompletionData;
                    // The list depends on the tag the line starts with; where the line starts with
                    // neither "<Report" nor "<Action", the window still opens with no entries.
                    if (trimmedlineText.StartsWith("<Report"))
                    {
                        completionList = CodeCompletionDataHelper.BuildReportsCompletionList();
                    }

                    if (trimmedlineText.StartsWith("<Action"))
                    {
                        completionList = CodeCompletionDataHelper.BuildActionsCompletionList();

                    }

                    if (completionList != null)
                    {
                        var maxWidth = 0;
                        // Each entry's text is measured in the default system font, and the window
                        // width is set to the widest result so no entry is cut off.
                        completionList.ForEach(cd =>
                        {
                            var width = Forms.TextRenderer.MeasureText(cd.Text, System.Drawing.SystemFonts.DefaultFont).Width;
                            if (width > maxWidth) { maxWidth = width; }
                            data.Add(cd);
                        });
                        completionWindow.Width = maxWidth;
                    }
                    completionWindow.Show();
                    // Clearing the field on close lets TextEntered open a fresh window later.
                    completionWindow.Closed += delegate
                    {
                        completionWindow = null;
                    };
                }
            }
        }

        /// <summary>
        /// Caret columns are 1-based, so Column - 3 indexes the character before the one just
        /// typed. Example: for the line text &lt;Action Target="a, typing 'a' at index 16 leaves
        /// the caret at column 18, and the offset points to index 15, the quote.
        /// </summary>
        private bool DetermineCaretPositionInDocument(DocumentLine line, TextLocation caretLocation, out string currentLineText)
        {
            var offset = line.Offset + (caretLocation.Column - 3);
            var testForQuotes = textEditor.Document.GetText(offset, 1);

            if (testForQuotes == "\"")
            {
                var strLine = textEditor.Document.GetText(line.Offset, line.Length);
                // The quote only counts on lines that also carry a Target= attribute; otherwise
                // the out text is empty and false is returned.
                if (strLine.Contains("Target="))
                {
                    currentLineText = strLine;
                    return true;
                }
                else
                {
                    currentLineText = string.Empty;
                    return false;
                }
            }
            else
            {
                currentLineText = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// While a completion window is open, a first character that is neither a letter, a digit
        /// nor one of the excluded characters asks the list to insert its selected entry before
        /// that character goes in; typing a space or a quote commits, while typing '.' keeps
        /// filtering.
        /// </summary>
        void textEditor_TextArea_TextEntering(object sender, TextCompositionEventArgs e)
        {
            textEditor.TextArea.SelectionBrush = System.Windows.Media.Brushes.LightBlue;
            if (e.Text.Length > 0 && completionWindow != null)
            {
                if (!char.IsLetterOrDigit(e.Text[0]) & !EXCLUDED_CHAR_LIST.Contains(e.Text[0]))
                {
                    completionWindow.CompletionList.RequestInsertion(e);
                }
            }
        }


        /// <summary>
        /// Reads the .xshd definition from the assembly's embedded resources; a missing resource
        /// just leaves nothing registered.
        /// </summary>
        private void LoadHighlightingDefinition()
        {
            //'Application.GetResourceStream' only works if the app is definitely in a directory beneath the Venus folder
            //'AvalonHighlightingDefinition.xshd' is marked as an embedded resource
            //so we can also load it directly from the executing Assembly.
            IHighlightingDefinition customHighlighting = null;
            using (Stream s = typeof(InternalXMLTextEditor).Assembly.GetManifestResourceStream(
                "SyreFen.TextEditor.ContentPartHighlightingDefinition.xshd"))
            {
                if (s != null)
                    using (XmlReader reader = new XmlTextReader(s)) {
                    customHighlighting = HighlightingLoader.Load(reader, HighlightingManager.Instance);
                }
            }

            //Register the highlighting, 
            //NOTE use S200CP only so that we don't mess up any other XML editing within other applications.
            if (customHighlighting != null)
                HighlightingManager.Instance.RegisterHighlighting("S200CP", new string[] { ".xml" }, customHighlighting);
        }

        /// <summary>
        /// Resets the shared "S200CP" definition to its default colours, then applies the user's
        /// colours on top. Failures are logged rather than thrown, so a colour problem does not
        /// stop the editor opening.
        /// </summary>
        private void ApplyUserColours()
        {
            IHighlightingDefinition definition = null;

            try
            {
                //Get the S200CP highlighting then apply default colours, this could mean that we lose
                //previously applied custom colours.
                definition = HighlightingManager.Instance.GetDefinition("S200CP");
                if (definition != null)
                {
                    UserColourHelper.ResetDefaultColours(definition);
                    UserColourHelper.ApplyUserColours(definition);
                }
            }
            catch (Exception ex)
            {
                App._logger.Error("There has been a problem applying user colours", ex);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Setting the caption pushes the new value into the Caption attribute in the XML (when
        /// anchors exist) before raising PropertyChanged, so bound controls see the value already
        /// in the document.
        /// </summary>
        public string CurrentViewCaption
        {
            get
            {
                return currentContentPartCaption;
            }
            set
            {
                currentContentPartCaption = value;
                SyncXMLWithCaption();
                OnPropertyChanged("CurrentViewCaption");
            }
        }

        public string CurrentViewType
        {
            get;
            set;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads the content part.
        /// </summary>
        /// <param name="stream">The serialised content part.</param>
        /// <returns></returns>
        private bool LoadContentPart(Stream stream)
        {
            // Any exception while copying or loading is caught, and the method returns false;
            // DisplayEditor then makes the editor read-only.
            bool isLoaded = false;

            try
            {
                Stream captionXmlStream = new MemoryStream();
                Stream editXmlStream = new MemoryStream();

                // The source is copied twice because each copy is consumed separately: one is read
                // to a string for OriginalViewOnLoad, the other is handed to the editor. Resetting
                // Position in between needs a seekable source.
                CopyTo(stream, captionXmlStream, 48);
                stream.Position = 0;
                CopyTo(stream, editXmlStream, 48);

                using (var sr = new StreamReader(captionXmlStream))
                {
                    OriginalViewOnLoad = sr.ReadToEnd();
                }


                this.textEditor.Load(editXmlStream);

                this.textEditor.WordWrap = true;
                textEditor.ShowLineNumbers = true;
                isLoaded = true;
                // The handler is attached only after Load, so putting the initial text into the
                // editor does not by itself go through this handler.
                this.textEditor.TextChanged += textEditor_TextChanged;
            }
            catch (Exception ex)
            {
                isLoaded = false;
            }

            return isLoaded;
        }

        /// <summary>
        /// Any text change marks the part dirty and enables Save; SetFormInitialLoadState is the
        /// only place that clears both.
        /// </summary>
        private void textEditor_TextChanged(object sender, EventArgs e)
        {
            IsDirty = true;
            btnSave.IsEnabled = true;
        }

        /// <summary>
        /// Converts a document offset to a line and column and scrolls the editor there; nothing
        /// happens without a document.
        /// </summary>
        private void LocateContentPartId(int indx)
        {
            if (this.textEditor.Document != null)
            {
                TextDocument document = this.textEditor.Document;
                var index = indx;
                TextLocation location = document.GetLocation(index);
                textEditor.ScrollTo(location.Line, location.Column);
            }
        }
        #endregion

        /// <summary>
        /// Three cases are handled. Without extended highlighting, plain XML colouring is used with
        /// XML folding. With extended highlighting and the "S200CP" definition active, XML folding
        /// is used. With extended highlighting and any other definition, colouring is cleared and
        /// any folding manager is removed. User colours are applied to the "S200CP" definition at
        /// the end in every case.
        /// </summary>
        private void CreateFoldingAndHighlightStrategy()
        {
            this.textEditor.Background = System.Windows.Media.Brushes.White;

            if (!useExtendedSyntaxHighlighting)
            {
                this.textEditor.SyntaxHighlighting = HighlightingManager.Instance.GetDefinition("XML");
                this.textEditor.Background = System.Windows.Media.Brushes.White;
            }

            if ((useExtendedSyntaxHighlighting) && (this.textEditor.SyntaxHighlighting.Name != "S200CP"))
            {
                this.textEditor.SyntaxHighlighting = null;
                foldingStrategy = null;
            }
            else
            {
                foldingStrategy = new XmlFoldingStrategy();
                this.textEditor.TextArea.IndentationStrategy = new ICSharpCode.AvalonEdit.Indentation.DefaultIndentationStrategy();
            }
            if (foldingStrategy != null)
            {
                // The folding manager is reinstalled on each call, so repeated reloads never leave
                // two managers attached to the same TextArea.
                foldingManager = UpdateFoldingManager(foldingManager);
                foldingStrategy.UpdateFoldings(foldingManager, this.textEditor.Document);
                // Folding is recomputed from the current document first, so CollapseAll works on
                // sections that match the text just loaded.
                CollapseAll();
            }
            else if (foldingManager != null)
            {
                FoldingManager.Uninstall(foldingManager);
                foldingManager = null;
            }
            ApplyUserColours();
        }

        /// <summary>
        /// Uninstalls any existing manager before installing a new one on the editor's TextArea,
        /// and returns the new manager.
        /// </summary>
        private FoldingManager UpdateFoldingManager(FoldingManager manager)
        {
            if (manager != null)
            {
                FoldingManager.Uninstall(manager);
                manager = null;
            }

            manager = FoldingManager.Install(this.textEditor.TextArea);
            return manager;

        }

        /// <summary>
        /// Folds every &lt;View&gt; section except the one whose text contains this part's Id.
        /// Inside that open View, it folds the Sorts, Actions, Reports and Columns sections, then
        /// scrolls to the View's start. If no View matches, nothing is scrolled and no subsections
        /// are folded.
        /// </summary>
        private void CollapseAll()
        {
            //Example Crumb <View Caption: "Face" Type="View"
            int? startOffset = null;
            int? endOffset = null;
            var sections = foldingManager.AllFoldings.ToList();
            sections.ForEach(fs =>
                {
                    var currentOffsets = CollapseSection(fs);
                    // When more than one View matches, the offsets of the last match in the
                    // manager's order are the ones kept.
                    if (currentOffsets[0].HasValue)
                    {
                        startOffset = currentOffsets[0];
                        endOffset = currentOffsets[1];
                    }

                });
            if (startOffset.HasValue)
            {
                // Only sections that lie strictly inside the open View, starting after its start
                // and ending before its end, are considered.
                var subsections = foldingManager.AllFoldings.Where(f => f.StartOffset > startOffset && f.EndOffset < endOffset).ToList();
                subsections.ForEach(fs => { CollapseViewSubSection(fs); });
                LocateContentPartId(startOffset.Value);
            }
        }

        /// <summary>
        /// Returns {start, end} of a &lt;View&gt; fold that is left open, or {null, null} for any
        /// other fold. The match is a text search over the whole section, so with id Face, any View
        /// whose text contains Id="Face" stays unfolded.
        /// </summary>
        private int?[] CollapseSection(FoldingSection fs)
        {
            int?[] currentOffsets = { null, null };

            if (fs.Title == "<View>")
            {
                if (fs.TextContent.Contains(string.Format("Id=\"{0}\"", this.currentContentPartID)))
                {
                    fs.IsFolded = false;
                    currentOffsets[0] = fs.StartOffset;
                    currentOffsets[1] = fs.EndOffset;

                }
                else
                {
                    fs.IsFolded = true;
                }
            }
            return currentOffsets;
        }

        /// <summary>
        /// Folds only the four list sections named below; any other fold inside the View keeps its
        /// state.
        /// </summary>
        private void CollapseViewSubSection(FoldingSection fs)
        {
            if ((fs.Title == "<Sorts>") |
                (fs.Title == "<Actions>") |
                (fs.Title == "<Reports>") |
                (fs.Title == "<Columns>"))
            {
                fs.IsFolded = true;
            }
        }

        /// <summary>
        /// Unfolds every fold titled "&lt;sectionTitle&gt;" and returns the end offset of the last
        /// one visited, or 0 when there is none. Example: "Columns" matches "&lt;Columns&gt;".
        /// </summary>
        private int UncollapseSubSection(string sectionTitle)
        {
            int fsOffset = 0;
            var sections = foldingManager.AllFoldings.ToList();
            sections.ForEach(fs =>
            {
                if (fs.Title == string.Format("<{0}>", sectionTitle))
                {
                    fs.IsFolded = false;
                    fsOffset = fs.EndOffset;
                }
            });
            return fsOffset;
        }

        #region ITextEditor Members
        /// <summary>
        /// Runs the whole open sequence and blocks in ShowDialog until the window closes.
        /// </summary>
        public void DisplayEditor(object partObject)
        {
            // Applies the editor's template before its content is touched.
            textEditor.ApplyTemplate();

            if (partObject is S200CP.View)
            {
                // Setting the caption here raises PropertyChanged for the bound controls; the XML
                // is not edited yet because hasAnchors is still false with no document loaded.
                CurrentViewCaption = ((S200CP.View)partObject).Caption;
                currentContentPartID = ((S200CP.View)partObject).Id;
                CurrentViewType = ((S200CP.View)partObject).Type;
                //Yes we can actually define commands for the context menu but the binding is simpler
                CanHaveActionsAndReports = CurrentViewType.Trim().ToUpperInvariant() == "LIST";
            }
            MemoryStream stream = SerialisationHelper.SerializeWorkspacePart(partObject);


            // On a failed load the text is left read-only and folding is not built.
            if (LoadContentPart(stream))
            {
                CreateFoldingAndHighlightStrategy();
            }
            else
            {
                textEditor.IsReadOnly = true;
            }

            // Dirty state is cleared after loading and folding, so the initial load never counts
            // as an unsaved change.
            SetFormInitialLoadState();
            // Anchors must be created after the text is loaded, because they are offsets into the
            // loaded document.
            SetCaptionTextAnchors();

            try
            {
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                App._logger.Error("There has been a problem displaying the editor", ex);
            }
        }

        private void SetFormInitialLoadState()
        {
            btnSave.IsEnabled = false;
            IsDirty = false;
        }

        public void Load(object partObject)
        {
        }

        #endregion

        /// <summary>
        /// e.Cancel keeps the window open when the user cancels the save prompt or when a chosen
        /// save fails. CloseEditor is raised only when a subscriber exists and a view has been
        /// saved.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = SaveOnDirty();
            //Fire close event
            if (CloseEditor != null)
            {

                var isDirty = false;
                if (SavedView != null)
                {

                    // IsDirty in the event args is true only if the saved view serialises to
                    // different text from what was loaded, so saving an unchanged view reports
                    // false.
                    MemoryStream saveStream = SerialisationHelper.SerializeWorkspacePart(SavedView);
                    using (var sr = new StreamReader(saveStream))
                    {
                        var currentView = sr.ReadToEnd();
                        if (OriginalViewOnLoad != currentView)
                        {
                            isDirty = true;
                        }
                    }

                    CloseEditor(this, new TextEditorCloseEventArgs() { IsDirty = isDirty, SavedView = SavedView });
                }
            }
        }

        /// <summary>
        /// Saving runs only when validation finds no errors. A successful save clears the dirty
        /// flag and disables Save again; errors are listed one per line in a message box.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            var errors = ValidateContentPart();
            if (errors.Count == 0)
            {
                if (Save())
                {
                    SetFormInitialLoadState();
                }
            }
            else
            {
                StringBuilder errorBuilder = new StringBuilder();
                foreach (var error in errors)
                {
                    errorBuilder.Append(error);
                    errorBuilder.Append(Environment.NewLine);
                }

                MessageBox.Show(errorBuilder.ToString(), "Errors in Content part", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Parses the editor text as XML and checks the root's Id, Caption and Type attributes when
        /// they are present; a missing attribute adds no error. A parse failure adds its exception
        /// message as the only entry.
        /// </summary>
        private IList<string> ValidateContentPart()
        {
            IList<string> errors = new List<string>();

            //Deal with Empty Attribute Values
            string xml = textEditor.Text;

            bool isIdValid = true, isCaptionValid = true, isViewTypeValid = true;

            try
            {
                XDocument doc = XDocument.Parse(xml);
                if (doc.Root != null)
                {
                    var idAttribute = doc.Root.Attribute("Id");
                    string id;
                    if (idAttribute != null)
                    {
                        id = idAttribute.Value;
                        isIdValid = Validator.ValidateValue(id);

                        if (!isIdValid)
                        {
                            errors.Add("The Id is invalid. Please enter an Id attribute with letters, numbers and single spaces.");
                        }

                    }

                    var captionAttribute = doc.Root.Attribute("Caption");
                    string caption;
                    if (captionAttribute != null)
                    {
                        caption = captionAttribute.Value;
                        isCaptionValid = Validator.ValidateCaption(caption);
                        if (!isCaptionValid)
                        {
                            errors.Add("The caption is invalid. The following characters are not allowed '<','>'.");
                        }

                    }
                    var viewAttribute = doc.Root.Attribute("Type");
                    if (viewAttribute != null)
                    {
                        string type = viewAttribute.Value;
                        isViewTypeValid = Validator.ValidateValue(type);
                        if (!isViewTypeValid)
                        {
                            errors.Add("The type is invalid. Please enter a type attribute with letters, numbers and single spaces.");
                        }
                        // Type is also limited to List, Details or Chart, ignoring case. For
                        // example, Type="Grid" adds this error even if the value check above
                        // passed.
                        if (type.ToUpperInvariant() != "LIST" &
                            type.ToUpperInvariant() != "DETAILS" &
                            type.ToUpperInvariant() != "CHART")
                        {
                            errors.Add("The type attribute is invalid. Allowed Types are List, Details or Chart");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errors.Add(ex.Message);
            }
            return errors;
        }

        /// <summary>
        /// Writes the editor text into a stream and hands it to SerialisationHelper.SaveView. On
        /// success, SavedView is taken from the helper's SavedView. An XML document error carrying
        /// details is shown to the user and false is returned; one without details is rethrown.
        /// </summary>
        private bool Save()
        {
            bool isSaved = false;
            try
            {
                MemoryStream stream = new MemoryStream();
                this.textEditor.Save(stream);
                isSaved = SerialisationHelper.SaveView(stream);
            }
            catch (ErrorInXMLDocumentException exDoc)
            {
                if (exDoc.Data.Count > 0)
                {
                    HandleXMLError(exDoc.Data);
                }
                else
                {
                    throw;
                }
            }

            if (isSaved)
            {
                this.SavedView = SerialisationHelper.SavedView;
            }
            return isSaved;
        }

        /// <summary>
        /// Returns the value for e.Cancel: Cancel gives true, Yes gives true only if the save
        /// fails, and No or a clean editor gives false so the window closes.
        /// </summary>
        private bool SaveOnDirty()
        {
            if (IsDirty)
            {
                var response = MessageBox.Show("The contents of this file have changed.  Do you want to save your changes?",
                    "Unsaved Changes",
                    MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                if (response == MessageBoxResult.Cancel)
                {
                    return true;
                }
                else if (response == MessageBoxResult.Yes)
                {
                    return !Save();
                }
            }
            return false;
        }

        private bool CanHaveActionsAndReports
        {
            get { return (bool)this.GetValue(CanHaveActionsAndReportsProperty); }
            set { this.SetValue(CanHaveActionsAndReportsProperty, value); }
        }

        // Using a DependencyProperty as the backing store for CanHaveActionsAndReports.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CanHaveActionsAndReportsProperty =
            DependencyProperty.Register("CanHaveActionsAndReports", typeof(bool),
            typeof(InternalXMLTextEditor), new PropertyMetadata(true, OnCanHaveActionsAndReportsChanged));

        private static void OnCanHaveActionsAndReportsChanged(DependencyObject dp, DependencyPropertyChangedEventArgs args)
        {
        }


        #region Content Part Caption syncing

        /// <summary>
        /// Edits in the caption box go through the CurrentViewCaption setter, which writes them
        /// into the XML.
        /// </summary>
        private void editCaptionTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            CurrentViewCaption = ((TextBox)sender).Text;
        }

        /// <summary>
        /// Syncs the caption with the XML when the caret moves onto the caption section within the content part.
        /// </summary>
        private void SyncCaptionWithXML()
        {
            var caretLocation = textEditor.TextArea.Caret.Location;
            // if existing
            if (hasAnchors && caretLocation.Line == captionStartAnchor.Line
                        && caretLocation.Column >= captionStartAnchor.Column
                        && caretLocation.Column <= captionEndAnchor.Column)
            {
                var offSetLength = captionEndAnchor.Offset - captionStartAnchor.Offset;
                var captionInView = textEditor.Document.GetText(captionStartAnchor.Offset, offSetLength);
                // With an empty caption both anchors sit at the same offset. Setting start to
                // BeforeInsertion and end to AfterInsertion makes the next typed text land between
                // them rather than outside the span.
                if (string.IsNullOrEmpty(captionInView))
                {
                    captionStartAnchor.MovementType = AnchorMovementType.BeforeInsertion;
                    captionEndAnchor.MovementType = AnchorMovementType.AfterInsertion;
                }
                else
                {
                    captionEndAnchor.MovementType = AnchorMovementType.Default;
                }
                // Because the value now matches the document text, the setter's call to
                // SyncXMLWithCaption finds no difference and makes no edit.
                CurrentViewCaption = captionInView;

            }
        }

        /// <summary>
        /// Where the anchor is active syncs the XML with the caption
        /// </summary>
        private void SyncXMLWithCaption()
        {
            //Handle case where anchor is hasn't been set
            if (hasAnchors)
            {
                var offSetLength = captionEndAnchor.Offset - captionStartAnchor.Offset;
                var captionInView = textEditor.Document.GetText(captionStartAnchor.Offset, offSetLength);
                // Rewrites the document only when the caption differs from the anchored text,
                // which also stops the text box and the XML from updating each other endlessly.
                if (string.Compare(CurrentViewCaption, captionInView) != 0)
                {
                    // Removes the old value from captionStartLock and inserts the new one there.
                    // Example: replacing "Face" with "Faces" removes 4 characters and inserts 5.
                    // The anchors are then rebuilt by rescanning for the first View line.
                    textEditor.Document.Replace(captionStartLock, captionInView.Length, "");

                    textEditor.Document.Insert(captionStartLock, CurrentViewCaption);
                    SetCaptionTextAnchors();

                }
            }
        }

        private void fontUp_Click(object sender, RoutedEventArgs e)
        {
            this.textEditor.ShowLineNumbers = false;
        }
        #endregion

        #region Document Element Creation

        /// <summary>
        /// Performs a new document element insert.
        /// </summary>
        /// <param name="elementType">Type of the element.</param>
        ///  http://stackoverflow.com/questions/21595342/wpf-selective-re-binding-of-command-bindings
        private void PerformNewElementInsert(NewDocumentElementTypeEnum elementType)
        {
            try
            {
                MemoryStream addDocumentElementStream = XmlDocumentElementCreator.AddNewDocumentElement(textEditor.Text, elementType);

                if (addDocumentElementStream != null)
                {
                    LoadContentPart(addDocumentElementStream);
                    CreateFoldingAndHighlightStrategy();
                    SetCaptionTextAnchors();
                    // The section to unfold is found by the enum's description text, which must
                    // match the folding title without its angle brackets.
                    var offset = UncollapseSubSection(XmlDocumentElementCreator.GetDescriptionFromEnumValue(elementType));
                    ScrollToNewElement(offset);
                }
            }
            catch (ErrorInXMLDocumentException exDoc)
            {
                if (exDoc.Data.Count > 0)
                {
                    HandleXMLError(exDoc.Data);
                }
                else
                {
                    throw;
                }
            }
            catch (InvalidOperationException ex)
            {
                App._logger.Error("There was a problem executing the PerformNewElementInsert", ex);
            }
        }


        /// <summary>
        /// Scrolls to the line before the one holding the offset, at column 4, after first
        /// resetting to the top. When the offset is on the first line, nothing is scrolled.
        /// </summary>
        private void ScrollToNewElement(int offset)
        {
            DocumentLine previouLine = null;
            var currentLine = textEditor.Document.GetLineByOffset(offset);
            previouLine = currentLine.PreviousLine;
            if (previouLine != null)
            {
                this.textEditor.ScrollToHome();
                textEditor.ScrollTo(previouLine.LineNumber, 4);
            }
        }

        /// <summary>
        /// Each context-menu command inserts one kind of element through PerformNewElementInsert.
        /// </summary>
        private void CommandBinding_EditColumns(object sender, ExecutedRoutedEventArgs e)
        {
            PerformNewElementInsert(NewDocumentElementTypeEnum.Column);
        }

        private void CommandBinding_EditReports(object sender, ExecutedRoutedEventArgs e)
        {
            PerformNewElementInsert(NewDocumentElementTypeEnum.Report);
        }

        private void CommandBinding_EditActions(object sender, ExecutedRoutedEventArgs e)
        {
            PerformNewElementInsert(NewDocumentElementTypeEnum.Action);
        }

        private void CommandBinding_EditSorts(object sender, ExecutedRoutedEventArgs e)
        {
            PerformNewElementInsert(NewDocumentElementTypeEnum.Sorts);
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion


        /// <summary>
        /// Reads "Line" and "Saving" from the exception data to build the message. It then unfolds
        /// every fold that starts at or before the error line and ends at or after its end, so the
        /// line is visible, and selects it in red. The next keystroke restores the normal selection
        /// colour.
        /// </summary>
        private void HandleXMLError(IDictionary errorData)
        {
            var line = (int)errorData["Line"];
            var column = (int)errorData["Column"];
            var isSaving = (bool)errorData["Saving"];
            // Saving decides the wording: true says the part cannot be saved, false says editing
            // cannot continue.
            var message = string.Format("There are errors at Line {0} that must be rectified before {1}", line, isSaving ? "the Content Part can be saved." : "further editing can take place.");
            MessageBox.Show(message, "Workspace has errors",
                MessageBoxButton.OK, MessageBoxImage.Warning);
            var errorLine = textEditor.Document.GetLineByNumber(line);
            var sections = foldingManager.AllFoldings.Where(f => f.StartOffset <= errorLine.Offset && !(f.EndOffset < errorLine.EndOffset)).ToList();
            sections.ForEach(fs => { fs.IsFolded = false; });

            this.textEditor.TextArea.SelectionBrush = System.Windows.Media.Brushes.Tomato;
            this.textEditor.Select(errorLine.Offset, errorLine.Length);
        }

        [CLSCompliant(false)]
        public S200CP.View SavedView { get; set; }

        /// <summary>
        /// Copies from the source's current position in blocks of bufferSize until Read returns 0,
        /// then rewinds the destination so it can be read from the start. Example: 100 bytes with a
        /// 48-byte buffer take reads of 48, 48 and 4, then one of 0.
        /// </summary>
        private void CopyTo(Stream fromStream, Stream destination, int bufferSize)
        {
            int byteRead;
            byte[] buffer = new byte[bufferSize];
            while ((byteRead = fromStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                destination.Write(buffer, 0, byteRead);
            }
            destination.Position = 0;
        }
    }
}
