/*
 * Keeps one shared list of object names and a hidden ListBox that serves as a completion popup for
 * it. Register_Object_List_Box places the box on a source panel and hooks its events.
 * Update_Object_List_Box then fills the box with the names that contain the typed text, sizes and
 * places it, and shows it with the first match selected. Escape, Return, double-click and loss of
 * focus hide the box again. Copy_Object_Name_List and Set_Object_Name_List copy the names out and
 * back in, one element at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;


namespace ClickScript
{
    namespace Rules
    {
        public sealed class csObjectNameFactory
        {
            /// <summary>
            /// The constructor is private, so the only instance comes from the property the.
            /// </summary>
            private csObjectNameFactory()
            {

            }
            
            ListBox ObjectNameListBox = new ListBox();
            List<string> ObjectNameList = new List<string>();

            public ListBox IntellisenseListBox
            {
                get { return ObjectNameListBox; }
            }
            /// <summary>
            /// The setter replaces the list object itself, while Set_Object_Name_List refills the
            /// existing list.
            /// </summary>
            public List<string> Objects
            {
                get { return ObjectNameList; }
                set { ObjectNameList = value; }
            }
            /// <summary>
            /// Does nothing for a null panel; otherwise it sets the box up hidden, adds it to the
            /// panel and attaches the three handlers.
            /// </summary>
            public void Register_Object_List_Box(Panel SourcePanel)
            {
                if (SourcePanel != null)
                {
                    this.ObjectNameListBox.FormattingEnabled = true;
                    this.ObjectNameListBox.Location = new System.Drawing.Point(26, 27);
                    this.ObjectNameListBox.Name = "ObjectNameListBox";


                    this.ObjectNameListBox.Size = new System.Drawing.Size(146, 108);
                    this.ObjectNameListBox.TabIndex = 1;
                    this.ObjectNameListBox.Visible = false;
                    SourcePanel.Controls.Add(this.ObjectNameListBox);
                    this.ObjectNameListBox.MouseDoubleClick += new MouseEventHandler(ObjectNameListBoxDoubleClick);
                    this.ObjectNameListBox.KeyDown += new KeyEventHandler(ObjectNameListBoxKeyDown);
                    this.ObjectNameListBox.LostFocus += new EventHandler(ObjectNameListBoxLostFocus);
                }

            }
            /// <summary>
            /// Takes the selected text and hides the popup.
            /// </summary>
            public void ObjectNameListBoxDoubleClick(object sender, MouseEventArgs e)
            {
                string selection = this.IntellisenseListBox.SelectedItem.ToString();
                this.IntellisenseListBox.Visible = false;
                
            }
            public void ObjectNameListBoxLostFocus(object sender, EventArgs e)
            {
                if (this.IntellisenseListBox.Visible == true)
                {
                    this.IntellisenseListBox.Visible = false;
                }
            }
            /// <summary>
            /// Only Escape and Return act, and only while the box is visible; both hide it, and
            /// Return reads the selected item first.
            /// </summary>
            public void ObjectNameListBoxKeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyData == Keys.Escape && ObjectNameListBox.Visible == true)
                {
                    this.IntellisenseListBox.Visible = false;
                    return;
                }
                if (e.KeyData == Keys.Return && ObjectNameListBox.Visible == true) 
                {
                    string selection = this.IntellisenseListBox.SelectedItem.ToString();
                    this.IntellisenseListBox.Visible = false;
                    return;
                }
            }

            public void Update_Object_List_Box(string typingtext, int posx, int posy)
            {
                // Empty text hides the popup and leaves the previous matches in the box.
                if (typingtext == "")
                {
                    if (ObjectNameListBox.Visible == true)
                    {
                        ObjectNameListBox.Visible = false;
                    }
                    return;
                }
                ObjectNameListBox.Items.Clear();
                int Widest_Name = 0;
                string first_match = "";
                foreach (string s in ObjectNameList)
                {
                    // Matching is a case-sensitive substring test, so "ball" matches "football"
                    // but not "Ball".
                    bool MatchFound = s.Contains(typingtext);
                    if (MatchFound)
                    {
                        ObjectNameListBox.Items.Add(s);
                        if (first_match == "")
                        {
                            first_match = s;
                        }
                        if (Widest_Name < s.Length)
                        {
                            Widest_Name = s.Length;
                        }
                    }
                }
                if (ObjectNameListBox.Items.Count > 0)
                {
                    // The width counts each character as one font height: a longest match of 10
                    // characters with a 13-pixel font gives 10*13+13 = 143. GetHeight is truncated
                    // to an int.
                    Widest_Name *= (int)(ObjectNameListBox.Font.GetHeight());
                    Widest_Name += (int)(ObjectNameListBox.Font.GetHeight());
                    // The height is one font height per match plus one spare: 3 matches at 13
                    // pixels give 52.
                    int totalheight = ObjectNameListBox.Items.Count * (int)(ObjectNameListBox.Font.GetHeight());
                    totalheight += (int)(ObjectNameListBox.Font.GetHeight());
                    ObjectNameListBox.Size = new Size(Widest_Name, totalheight);
                    ObjectNameListBox.Location = new Point(posx, posy);
                    ObjectNameListBox.Visible = true;
                    // Selects the first match in list order, so Return picks it without any arrow
                    // keys.
                    ObjectNameListBox.SelectedItem = first_match;
                    ObjectNameListBox.BringToFront();
                }
 
                else
                {
                    // When nothing matches, the popup is hidden.
                    ObjectNameListBox.Visible = false;
                }
            }

        

        #region Code that implements Singleton pattern
        //Singleton pattern is used so that this class acts as an accessor to a single instance of its contents - 
        //The benefit of this is that we can maintain "global" data that is accessible from anywhere.
        private static csObjectNameFactory instance;
        public static csObjectNameFactory the
        {
            get
            {
                // The instance is created on first access and reused by every later call.
                if (instance == null)
                    instance = new csObjectNameFactory();
                return instance;
            }
        }
        #endregion

        #region CloneObjectNameList
        /// <summary>
        /// Returns a new list, so later changes to it do not touch the factory's names.
        /// </summary>
        public List<string> Copy_Object_Name_List()
        {
            List<string> CopiedList = new List<string>();
            foreach (string s in this.ObjectNameList)
            {
                CopiedList.Add(s);
            }
            return CopiedList;
        }
        /// <summary>
        /// Clears before copying, so passing the factory's own list (as obtained from Objects)
        /// leaves it empty.
        /// </summary>
        public void Set_Object_Name_List(List<string> objectlist)
        {
            Clear_Object_List();
            foreach (string s in objectlist)
            {
                ObjectNameList.Add(s);
            }
        }

        public void Clear_Object_List()
        {
            ObjectNameList.Clear();
        }
        #endregion
    }

    }
}
