/*
 * Turns a TreeView into a multi-select tree. Selection state lives in a NodeList of chosen nodes,
 * and each chosen node gets the system highlight back color. WndProc handles the mouse button
 * messages itself and raises the managed mouse, click and drag events. A button release on a node
 * sets SelectedNode, which runs the OnBeforeSelect and OnAfterSelect overrides. There, Ctrl
 * toggles one node, Shift selects a range from PrevClickedNode, and a plain click replaces the
 * selection. Every change to the list goes through the NodeList events into Node_Added,
 * Node_Removed and Nodes_Cleared, which repaint nodes and raise AfterMultiSelect unless
 * SuspendMultiSelectEvents is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Soldalio.Tools
{
   /// <summary>
   /// Signature of NodeList's NodeAdded and NodeRemoved events; it receives the one node that was
   /// added or removed.
   /// </summary>
   public delegate void NodeContainerEventHandler( TreeNode node );
   /// <summary>
   /// Signature of NodeList's NodesCleared event; it receives a copy of the nodes held just before
   /// the clear.
   /// </summary>
   public delegate void NodeContainerClearedEventHandler( List<TreeNode> nodes );

   /// <summary>
   /// Handler type for BeforeMultiSelect and AfterMultiSelect; a BeforeMultiSelect handler can set
   /// Cancel or trim e.Nodes to limit what gets selected.
   /// </summary>
   public delegate void MultiSelectTreeViewEventHandler( object sender ,
                                                         MultiSelectTreeViewEventArgs e );

   /// <summary>
   /// Reuses the stock TreeView designer, so the control behaves like a plain TreeView at design
   /// time.
   /// </summary>
   [ DefaultEvent( "AfterSelect" ) , DefaultProperty( "Nodes" ) ,
     Docking( DockingBehavior.Ask ) ,
     Designer( "System.Windows.Forms.Design.TreeViewDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" ) ]
   public class MultiSelectTreeView : TreeView
   {
      /// <summary>
      /// DetachBaseMouseSelection runs before any input arrives, and the list's three events are
      /// wired before any Add, Remove or Clear can fire them.
      /// </summary>
      public MultiSelectTreeView()
      {
         InitializeComponent();
         DetachBaseMouseSelection();
         this.SelectedNodesList = new NodeList( this );

         this.SelectedNodesList.NodeAdded += new NodeContainerEventHandler( this.Node_Added );
         this.SelectedNodesList.NodeRemoved += new NodeContainerEventHandler( this.Node_Removed );
         this.SelectedNodesList.NodesCleared += new NodeContainerClearedEventHandler( this.Nodes_Cleared );
      }

      /// <summary>
      /// Registers with the container first; the rest matches the parameterless constructor.
      /// </summary>
      public MultiSelectTreeView( IContainer container )
      {
         container.Add( this );
         InitializeComponent();
         DetachBaseMouseSelection();

         this.SelectedNodesList = new NodeList( this );
         this.SelectedNodesList.NodeAdded += new NodeContainerEventHandler( this.Node_Added );
         this.SelectedNodesList.NodeRemoved += new NodeContainerEventHandler( this.Node_Removed );
         this.SelectedNodesList.NodesCleared += new NodeContainerClearedEventHandler( this.Nodes_Cleared );
      }


      /// <summary>
      /// Returns the live list, not a copy; Add, Remove and Clear made through it repaint nodes and
      /// raise AfterMultiSelect just as clicks do.
      /// </summary>
      public NodeList SelectedNodes
      {
         get
         {
            return this.SelectedNodesList;
         }
      }

      /// <summary>
      /// True only when two or more nodes are in the list.
      /// </summary>
      public Boolean MultiSelected
      {
         get
         {
            return ( this.SelectedNodesList.Count > 1 );
         }
      }

      /// <summary>
      /// When true, the base AfterSelect event is also raised for a Ctrl-click add that leaves at
      /// most one node selected; a plain click raises base AfterSelect whether or not this is set.
      /// </summary>
      [ Category( "Behavior" ) , DefaultValue( false ) ,
        Browsable( true ) ]
      public Boolean RaiseAfterSelect
      {
         get
         {
            return ( this.RaiseAfterSelectEvent );
         }
         set
         {
            this.RaiseAfterSelectEvent = value;
         }
      }

      /// <summary>
      /// When true, the base BeforeSelect event is raised for non-Shift selections that
      /// BeforeMultiSelect did not block.
      /// </summary>
      [ Category( "Behavior" ) , DefaultValue( false ) ,
        Browsable( true ) ]
      public Boolean RaiseBeforeSelect
      {
         get
         {
            return ( this.RaiseBeforeSelectEvent );
         }
         set
         {
            this.RaiseBeforeSelectEvent = value;
         }
      }

      /// <summary>
      /// While true, OnBeforeMultiSelect and OnAfterMultiSelect raise nothing; batch operations set
      /// it around many list changes and then raise one summary event.
      /// </summary>
      public Boolean SuspendMultiSelectEvents
      {
         get
         {
            return ( this.MultiSelectEventsSuspended );
         }
         set
         {
            this.MultiSelectEventsSuspended = value;
         }
      }

      public event MultiSelectTreeViewEventHandler AfterMultiSelect;
      public event MultiSelectTreeViewEventHandler BeforeMultiSelect;

      /// <summary>
      /// When events are suspended or nobody subscribes, the last node in e.Nodes becomes
      /// PrevClickedNode instead; so changes made during a batch still move the anchor.
      /// </summary>
      protected void OnAfterMultiSelect( MultiSelectTreeViewEventArgs e )
      {
         if ( ( this.MultiSelectEventsSuspended == false )
              && ( this.AfterMultiSelect != null ) )
         {
            this.AfterMultiSelect( this , e );
         }
         else
         {
            if ( e.Nodes.Count > 0 )
            {
               this.PrevClickedNode = e.Nodes[ e.Nodes.Count - 1 ];
            }
         }
      }

      /// <summary>
      /// Skipped while suspended; callers read back e.Cancel and e.Nodes afterwards to learn what
      /// the handler allowed.
      /// </summary>
      protected void OnBeforeMultiSelect( MultiSelectTreeViewEventArgs e )
      {
         if ( ( this.MultiSelectEventsSuspended == false )
              && ( this.BeforeMultiSelect != null ) )
         {
            this.BeforeMultiSelect( this , e );
         }
      }

      /// <summary>
      /// The back color is both the visual mark of selection and the state that Highlighted reads
      /// in OnBeforeSelect.
      /// </summary>
      private void HighlightNode( TreeNode node )
      {
         if ( node != null )
         {
            node.BackColor = SystemColors.Highlight;
         }
      }

      /// <summary>
      /// Resets to the view's BackColor, not to any color the node had before it was highlighted.
      /// </summary>
      private void UnhighlightNode( TreeNode node )
      {
         if ( node != null )
         {
            node.BackColor = this.BackColor;
         }
      }

      private void HighlightSelected()
      {
         foreach ( TreeNode node in this.SelectedNodesList )
         {
            HighlightNode( node );
         }
      }

      private void UnhighlightSelected()
      {
         foreach ( TreeNode node in this.SelectedNodesList )
         {
            UnhighlightNode( node );
         }
      }

      /// <summary>
      /// Expects a non-null node; a node counts as selected exactly when its back color equals
      /// SystemColors.Highlight.
      /// </summary>
      private Boolean Highlighted( TreeNode node )
      {
         return ( node.BackColor == SystemColors.Highlight );
      }

      /// <summary>
      /// Returns the pre-order successor, ignoring expansion: the first child, else the next
      /// sibling, else the next sibling of the nearest ancestor that has one. Example: A has
      /// children A1 and A2, and B follows A; from A2 the loop stops at A2 because A.NextNode is B,
      /// so B is returned. After the last node the result is null.
      /// </summary>
      protected static TreeNode GetNextInOrder( TreeNode node )
      {
         if ( node.Nodes.Count > 0 )
         {
            return ( node.Nodes[ 0 ] );
         }

         if ( node.NextNode != null )
         {
            return ( node.NextNode );
         }

         // Climbs only while the parent has no next sibling, so the loop stops at the child of the
         // ancestor whose sibling comes next.
         while ( ( node.Parent != null ) &&
                 ( node.Parent.NextNode == null ) )
         {
            node = node.Parent;
         }

         if ( node.Parent == null )
         {
            // Reached after climbing to a root whose NextNode is null, so the walk past the last
            // node yields null.
            return ( node.NextNode );
         }
         else
         {
            return ( node.Parent.NextNode );
         }
      }

      /// <summary>
      /// Returns the pre-order predecessor: the deepest last descendant of the previous sibling,
      /// else the parent, or null at the first root.
      /// </summary>
      protected static TreeNode GetPrevInOrder( TreeNode node )
      {
         if ( node.PrevNode != null )
         {
            node = node.PrevNode;

            while ( node.Nodes.Count > 0 )
            {
               node = node.Nodes[ node.Nodes.Count - 1 ];
            }

            return ( node );
         }
         else
         {
            if ( node.Parent != null )
            {
               return ( node.Parent );
            }
            else
            {
               return ( null );
            }
         }
      }

      /// <summary>
      /// Decides whether start comes before end in pre-order. It builds each node's path from the
      /// root, headed by a null entry for the view's top collection, and walks both paths together
      /// to where they part.
      /// </summary>
      protected Boolean NodesInOrder( TreeNode start ,
                                      TreeNode end )
      {
         LinkedList<NodeCollectionPair> startn = new LinkedList<NodeCollectionPair>();
         LinkedList<NodeCollectionPair> endn = new LinkedList<NodeCollectionPair>();

         TreeNode node = start;

         while ( node != null )
         {
            startn.AddFirst( new NodeCollectionPair( node , node.Nodes ) );
            node = node.Parent;
         }

         // The shared null head makes the first entries equal, so the first difference always
         // falls between two nodes with the same parent.
         startn.AddFirst( new NodeCollectionPair( null , this.Nodes ) );

         node = end;

         while ( node != null )
         {
            endn.AddFirst( new NodeCollectionPair( node , node.Nodes ) );
            node = node.Parent;
         }

         endn.AddFirst( new NodeCollectionPair( null , this.Nodes ) );

         LinkedList<NodeCollectionPair>.Enumerator startenum = startn.GetEnumerator();
         LinkedList<NodeCollectionPair>.Enumerator endenum = endn.GetEnumerator();

         // Only the shorter path's length is walked; if one path is a prefix of the other, the
         // shorter one ends at start or end, which the checks below catch.
         Int32 max = ( startn.Count > endn.Count ? endn.Count : startn.Count );

         for ( Int32 i = 0 ; i < max ; i++ )
         {
            startenum.MoveNext();
            endenum.MoveNext();

            if ( startenum.Current.Node != endenum.Current.Node )
            {
               // Both nodes have the previous equal entry as parent, so sibling Index order gives
               // pre-order. Example: paths (null, A, A2) and (null, A, A1) part at A2 versus A1,
               // and 1 <= 0 is false.
               return ( startenum.Current.Node.Index <= endenum.Current.Node.Index );
            }
            else if ( startenum.Current.Node == start )
            {
               // start is an ancestor of end, and an ancestor comes first in pre-order.
               return ( true );
            }
            else if ( endenum.Current.Node == end )
            {
               // end is an ancestor of start, so start comes later.
               return ( false );
            }
         }

         return ( false );
      }

      /// <summary>
      /// Appends every node between start and end inclusive, walking forward or backward in
      /// pre-order; start is added first. Both must be non-null and in this view. Collapsed
      /// subtrees are included because the step functions ignore expansion.
      /// </summary>
      protected void Traverse( List<TreeNode> output_list ,
                               TreeNode start ,
                               TreeNode end )
      {
         if ( start == end )
         {
            // A single click on the anchor itself gives a one-node range.
            output_list.Add( start );
            return;
         }

         // Siblings are ordered by Index alone. Forward from index 1 to 3 stops at 3's first
         // child, so 3's descendants are left out. Backward from 3 to 1 reaches 1 after 1's
         // descendants, so those are included. Either way the earlier node's subtree is in the
         // range.
         if ( start.Parent == end.Parent )
         {
            if ( start.Index < end.Index )
            {
               // If end is the last node, GetNextInOrder(end) is null and the loop stops once node
               // walks past end to null.
               for ( TreeNode node = start ; node != GetNextInOrder( end ) ; node = GetNextInOrder( node ) )
               {
                  output_list.Add( node );
               }
            }
            else
            {
               for ( TreeNode node = start ; node != GetPrevInOrder( end ) ; node = GetPrevInOrder( node ) )
               {
                  output_list.Add( node );
               }
            }
         }
         else
         {
            // Nodes under different parents need the full path comparison to pick a direction.
            if ( NodesInOrder( start , end ) )
            {
               for ( TreeNode node = start ; node != GetNextInOrder( end ) ; node = GetNextInOrder( node ) )
               {
                  output_list.Add( node );
               }
            }
            else
            {
               for ( TreeNode node = start ; node != GetPrevInOrder( end ) ; node = GetPrevInOrder( node ) )
               {
                  output_list.Add( node );
               }
            }
         }
      }


      #region Native Message Overrides

      /// <summary>
      /// Takes over the button messages instead of passing them to the native control. Selection
      /// happens on button release, through SelectedNode and the select overrides. Mouse moves,
      /// focus and other messages still reach the base class.
      /// </summary>
      protected override void WndProc( ref Message m )
      {
         switch ( m.Msg )
         {
            // Bit 1 of wParam reports the left button held; if it was released without a button-up
            // reaching here, the pending drag is dropped.
            case WM_MOUSEMOVE:
               if ( this.CanDrag && ( ( (int)m.WParam & 1 ) == 0 ) )
               {
                  this.CanDrag = false;
               }

               // A drag starts only for an unmodified left press that began on a node's label or
               // image.
               if ( this.CanDrag &&
                    ( ModifierKeys == Keys.None ) &&
                    ( this.MouseDownButton == MouseButtons.Left ) &&
                    ( this.MouseDownNode != null ) &&
                    ( ( this.MouseDownLocation == TreeViewHitTestLocations.Label ) ||
                      ( this.MouseDownLocation == TreeViewHitTestLocations.Image ) ) )
               {
                  // lParam packs x in the low 16 bits and y in the high 16 bits; casting through
                  // Int16 keeps coordinates left of or above the client area negative.
                  Int32 x = unchecked( (Int16)( (int)m.LParam & 0xFFFF ) );
                  Int32 y = unchecked( (Int16)( (int)m.LParam >> 16 & 0xFFFF ) );

                  Int32 xDelta = this.MouseDownPoint.X - x;
                  Int32 yDelta = this.MouseDownPoint.Y - y;

                  if ( xDelta < 0 )
                  {
                     xDelta = -xDelta;
                  }

                  if ( yDelta < 0 )
                  {
                     yDelta = -yDelta;
                  }

                  // Uses a 3-pixel Manhattan threshold, so moving 2 right and 1 down (2 + 1 = 3)
                  // starts ItemDrag; CanDrag is cleared so one press raises it only once.
                  if ( ( xDelta + yDelta ) >= 3 )
                  {
                     this.CanDrag = false;
                     this.OnItemDrag( new ItemDragEventArgs( MouseButtons.Left , this.MouseDownNode ) );
                  }
               }

               // Moves still go to the base class after the drag check.
               base.WndProc( ref m );
               break;


            case WM_LBUTTONDOWN:
            case WM_RBUTTONDOWN:
               // Focusing first lets the WM_SETFOCUS handling below run before this press is
               // processed.
               if ( this.Focused == false )
               {
                  this.Focus();
               }

               MouseButtons button = ( m.Msg == WM_LBUTTONDOWN ) ?
                  MouseButtons.Left : MouseButtons.Right;

               Int32 downX = unchecked( (Int16)( (int)m.LParam & 0xFFFF ) );
               Int32 downY = unchecked( (Int16)( (int)m.LParam >> 16 & 0xFFFF ) );

               TreeViewHitTestInfo downHit = this.HitTest( downX , downY );

               // The state image is the checkbox area; because the native control never sees the
               // press, the check toggle and its BeforeCheck and AfterCheck events are done here.
               if ( ( downHit.Location == TreeViewHitTestLocations.StateImage )
                    && ( button == MouseButtons.Left ) )
               {
                  this.OnMouseDown( new MouseEventArgs( MouseButtons.Left , 1 , downX , downY , 0 ) );

                  if ( this.CheckBoxes == true )
                  {
                     TreeViewCancelEventArgs e = new TreeViewCancelEventArgs(
                        downHit.Node , false , TreeViewAction.ByMouse );

                     this.OnBeforeCheck( e );

                     // A press that hit no node, or a canceled BeforeCheck, leaves Checked
                     // unchanged.
                     if ( ( downHit.Node != null ) &&
                          ( e.Cancel == false ) )
                     {
                        downHit.Node.Checked = ( downHit.Node.Checked == false );
                        this.OnAfterCheck( new TreeViewEventArgs( downHit.Node , TreeViewAction.ByMouse ) );
                     }
                  }

                  // Marks the message as handled.
                  m.Result = IntPtr.Zero;
               }
               else
               {
                  this.OnMouseDown( new MouseEventArgs( button , 1 , downX , downY , 0 ) );
               }

               // A left press on the image, or either button on the label, arms dragging; the move
               // handler above still starts drags for the left button only.
               if ( ( ( button == MouseButtons.Left ) &&
                      ( downHit.Location == TreeViewHitTestLocations.Image ) )
                    || ( downHit.Location == TreeViewHitTestLocations.Label ) )
               {
                  this.CanDrag = true;
               }

               // Recorded so the following move and button-up messages know where and with which
               // button the press began.
               this.MouseDownNode = downHit.Node;
               this.MouseDownLocation = downHit.Location;
               this.MouseDownButton = button;
               this.MouseDownPoint = new Point( downX , downY );
               break;



            case WM_LBUTTONUP:
            case WM_RBUTTONUP:
               Int32 upX = unchecked( (Int16)( (int)m.LParam & 0xFFFF ) );
               Int32 upY = unchecked( (Int16)( (int)m.LParam >> 16 & 0xFFFF ) );

               TreeViewHitTestInfo upHit = this.HitTest( upX , upY );

               MouseButtons upButton = ( m.Msg == WM_LBUTTONUP ) ? MouseButtons.Left :
                  MouseButtons.Right;

               // DoubleClicked is set by the double-click message, so the release that follows a
               // double-click takes the second branch.
               if ( this.DoubleClicked == false )
               {
                  // Click events are raised only when the release matches the pressed button;
                  // resetting MouseDownButton keeps a later release from raising them again.
                  if ( this.MouseDownButton == upButton )
                  {
                     if ( upHit.Node != null )
                     {
                        // Raised before the selection logic below: OnNodeMouseClick may set
                        // RemoveSelected and clear SelectedNode for a Ctrl-click on the selected
                        // node, and the checks below then see those values.
                        this.OnNodeMouseClick( new TreeNodeMouseClickEventArgs(
                                                  upHit.Node , upButton , 1 , upX , upY ) );
                     }

                     this.OnClick( new MouseEventArgs( upButton , 1 , upX , upY , 0 ) );
                     this.OnMouseClick( new MouseEventArgs( upButton , 1 , upX , upY , 0 ) );

                     this.MouseDownButton = MouseButtons.None;
                  }

                  this.OnMouseUp( new MouseEventArgs( upButton , 1 , upX , upY , 0 ) );

                  if ( upButton == MouseButtons.Left )
                  {
                     this.CanDrag = false;

                     // Releasing over a different node than the one pressed changes no selection
                     // and is handed to the default window procedure.
                     if ( ( upHit.Node != null ) &&
                          ( upHit.Node == this.MouseDownNode ) )
                     {
                        if ( upHit.Location == TreeViewHitTestLocations.PlusMinus )
                        {
                           if ( upHit.Node.IsExpanded == false )
                           {
                              upHit.Node.Expand();
                           }
                           else
                           {
                              upHit.Node.Collapse();
                           }
                        }
                        else if ( ( this.RemoveSelected == false ) &&
                                  ( ( upHit.Location == TreeViewHitTestLocations.Label ) ||
                                    ( upHit.Location == TreeViewHitTestLocations.Image ) ) )
                        {
                           if ( this.SelectedNode != upHit.Node )
                           {
                              // Assigning SelectedNode runs OnBeforeSelect and OnAfterSelect,
                              // where the held modifier keys decide between toggle, range and
                              // replace.
                              this.SelectedNode = upHit.Node;
                           }
                           else if ( this.SelectedNodesList.Count > 1 )
                           {
                              List<TreeNode> remove_list = new List<TreeNode>();

                              this.SuspendMultiSelectEvents = true;

                              // The others are gathered first because removing from the list while
                              // enumerating it would invalidate the enumerator.
                              foreach ( TreeNode node in this.SelectedNodesList )
                              {
                                 if ( node != upHit.Node )
                                 {
                                    remove_list.Add( node );
                                 }
                              }

                              foreach ( TreeNode node in remove_list )
                              {
                                 this.SelectedNodesList.Remove( node );
                              }

                              // Events were suspended during the removals so subscribers get one
                              // summary event instead of one per node.
                              this.SuspendMultiSelectEvents = false;

                              if ( remove_list.Count == 1 )
                              {
                                 this.OnAfterMultiSelect( new MultiSelectTreeViewEventArgs(
                                                             remove_list[ 0 ] ,
                                                             MultiSelectActions.NodeRemoved ) );
                              }
                              else
                              {
                                 this.OnAfterMultiSelect( new MultiSelectTreeViewEventArgs(
                                                             remove_list ,
                                                             MultiSelectActions.MultipleNodesRemoved ) );
                              }
                           }
                        }
                     }
                     else
                     {
                        this.DefWndProc( ref m );
                     }
                  }

                  // Each single-click release ends the deselect state begun in OnNodeMouseClick.
                  this.RemoveSelected = false;
               }
               else
               {
                  if ( this.MouseDownButton == upButton )
                  {
                     if ( upHit.Node != null )
                     {
                        this.OnNodeMouseDoubleClick( new TreeNodeMouseClickEventArgs(
                                                        upHit.Node , upButton , 2 , upX , upY ) );
                     }

                     this.OnDoubleClick( new MouseEventArgs( upButton , 2 , upX , upY , 0 ) );
                     this.OnMouseDoubleClick( new MouseEventArgs( upButton , 2 , upX , upY , 0 ) );

                     this.MouseDownButton = MouseButtons.None;
                  }

                  this.OnMouseUp( new MouseEventArgs( upButton , 1 , upX , upY , 0 ) );

                  // A left double-click on the same node's label or image selects it and toggles
                  // its expansion if it has children.
                  if ( ( upButton == MouseButtons.Left ) &&
                       ( upHit.Node != null ) &&
                       ( upHit.Node == this.MouseDownNode ) )
                  {
                     if ( ( ( upHit.Location == TreeViewHitTestLocations.Label ) ||
                            ( upHit.Location == TreeViewHitTestLocations.Image ) ) )
                     {
                        this.SelectedNode = upHit.Node;

                        if ( upHit.Node.Nodes.Count > 0 )
                        {
                           if ( upHit.Node.IsExpanded == false )
                           {
                              upHit.Node.Expand();
                           }
                           else
                           {
                              upHit.Node.Collapse();
                           }
                        }
                     }
                  }

                  // Returns to single-click handling for the next release.
                  this.DoubleClicked = false;
               }

               // The press is over, so later moves cannot start a drag from this node.
               this.MouseDownNode = null;
               m.Result = IntPtr.Zero;
               break;


            // This message arrives in place of the second button-down; it records node and button
            // so the following release is treated as a double-click.
            case WM_LBUTTONDBLCLK:
            case WM_RBUTTONDBLCLK:
               Int32 dblclkX = unchecked( (Int16)( (int)m.LParam & 0xFFFF ) );
               Int32 dblclkY = unchecked( (Int16)( (int)m.LParam >> 16 & 0xFFFF ) );

               TreeViewHitTestInfo dblclkHit = this.HitTest( dblclkX , dblclkY );

               this.MouseDownNode = dblclkHit.Node;

               this.DoubleClicked = true;
               m.Result = IntPtr.Zero;

               this.MouseDownButton = ( m.Msg == WM_LBUTTONDBLCLK ) ? MouseButtons.Left :
                  MouseButtons.Right;

               // Label editing starts on the node that is selected when the message arrives, and
               // LabelEdit stays switched on afterwards.
               if ( this.SelectedNode != null )
               {
                  this.LabelEdit = true;
                  this.SelectedNode.BeginEdit();
               }
               break;


            // The base focus handling can change the native selection. The list is copied, the
            // base runs, then highlighting and the list are rebuilt from the copy with
            // multi-select events suspended.
            case WM_SETFOCUS:
               if ( this.SelectedNodes.Count > 0 )
               {
                  this.MultiSelectEventsSuspended = true;

                  TreeNode[] nodes =
                     new TreeNode[ this.SelectedNodes.Count ];
                  this.SelectedNodes.CopyTo( nodes , 0 );

                  base.WndProc( ref m );

                  this.UnhighlightSelected();

                  this.SelectedNode = null;
                  this.SelectedNodes.Clear();

                  foreach ( TreeNode node in nodes )
                  {
                     this.SelectedNodes.Add( node );
                  }

                  this.MultiSelectEventsSuspended = false;
               }
               else
               {
                  base.WndProc( ref m );
               }
               break;

            default:
               base.WndProc( ref m );
               break;
         }
      }

      #endregion


      #region Overrides

      /// <summary>
      /// A Ctrl-click (Ctrl alone) on the current SelectedNode deselects it, and RemoveSelected
      /// tells the release handler and the select overrides not to re-add it.
      /// </summary>
      protected override void OnNodeMouseClick( TreeNodeMouseClickEventArgs e )
      {
         if ( ( System.Windows.Forms.Control.ModifierKeys == Keys.Control )
              && ( e.Node == SelectedNode ) )
         {
            this.RemoveSelected = true;
            SelectedNode = null;
            SelectedNodesList.Remove( e.Node );
         }

         base.OnNodeMouseClick( e );
      }

      /// <summary>
      /// A Ctrl-only press on a highlighted node removes it from the list and cancels the native
      /// selection. Otherwise, a non-Shift selection of a node is first offered to
      /// BeforeMultiSelect. ModifierKeys is compared for equality, so Ctrl+Shift counts as neither.
      /// </summary>
      protected override void OnBeforeSelect( TreeViewCancelEventArgs e )
      {
         Boolean shift = ( ModifierKeys == Keys.Shift );
         Boolean ctrl = ( ModifierKeys == Keys.Control );

         if ( ( shift || ctrl )
              && ( ( ctrl == true ) &&
                   ( this.RemoveSelected == false ) &&
                   ( this.Highlighted( e.Node ) == true ) ) )
         {
            // The removed node becomes the anchor so a later Shift range starts from it.
            this.SelectedNodesList.Remove( e.Node );
            PrevClickedNode = e.Node;
            e.Cancel = true;
         }
         else
         {
            if ( e.Node != null )
            {
               // Shift ranges are verified as a whole in OnAfterSelect, so they skip the check
               // here.
               if ( !shift )
               {
                  if ( this.BeforeMultiSelect != null )
                  {
                     MultiSelectTreeViewEventArgs mstvea;

                     if ( ctrl )
                     {
                        mstvea = new MultiSelectTreeViewEventArgs( e.Node ,
                                                                   MultiSelectActions.VerifyMultiSelect , false );
                     }
                     else
                     {
                        mstvea = new MultiSelectTreeViewEventArgs( e.Node ,
                                                                   MultiSelectActions.VerifySelect , false );
                     }

                     this.OnBeforeMultiSelect( mstvea );

                     // A handler blocks the selection by setting Cancel or by removing the node
                     // from Nodes.
                     if ( ( mstvea.Nodes.Count == 0 ) ||
                          ( mstvea.Cancel == true ) )
                     {
                        e.Cancel = true;
                        return;
                     }
                  }

                  if ( RaiseBeforeSelectEvent )
                     base.OnBeforeSelect( e );
               }
            }
         }
      }

      /// <summary>
      /// Chooses among three paths: Ctrl adds the node, Shift with an anchor selects the range from
      /// PrevClickedNode, and anything else replaces the selection with the node.
      /// </summary>
      protected override void OnAfterSelect( TreeViewEventArgs e )
      {
         Boolean shift = ( ModifierKeys == Keys.Shift );
         Boolean ctrl = ( ModifierKeys == Keys.Control );

         if ( ( shift && ( PrevClickedNode != null ) ) || ctrl )
         {
            if ( ctrl )
            {
               // RemoveSelected set means this Ctrl-click was a deselection, so nothing is added.
               if ( RemoveSelected == false )
               {
                  this.SelectedNodesList.Add( e.Node );
                  PrevClickedNode = e.Node;

                  // Only the first node of a Ctrl selection can raise the base event, and only
                  // when RaiseAfterSelect is on.
                  if ( RaiseAfterSelectEvent && this.SelectedNodesList.Count <= 1 )
                  {
                     base.OnAfterSelect( e );
                  }
               }
            }
            else
            {
               List<TreeNode> selected_nodes = new List<TreeNode>();

               // Captured before Clear, because the cleared handler sets PrevClickedNode to null
               // and Traverse still needs the anchor.
               TreeNode prev_node = PrevClickedNode;

               SelectedNodesList.Clear();

               this.Traverse( selected_nodes , prev_node , e.Node );

               // BeforeMultiSelect gets its own copy, so a handler that trims it leaves
               // selected_nodes in traversal order for the loop below.
               MultiSelectTreeViewEventArgs mstvea = new MultiSelectTreeViewEventArgs(
                  new List<TreeNode>( selected_nodes ) ,
                  MultiSelectActions.VerifyMultiSelect , false );

               if ( this.BeforeMultiSelect != null )
               {
                  this.OnBeforeMultiSelect( mstvea );
               }

               // If the handler cancels or empties the range, the selection stays empty after the
               // clear above.
               if ( ( mstvea.Cancel == false ) &&
                    ( mstvea.Nodes.Count > 0 ) )
               {
                  this.SuspendMultiSelectEvents = true;

                  // Only nodes the handler kept are added, in traversal order, with per-node
                  // events suspended.
                  foreach ( TreeNode node in selected_nodes )
                  {
                     if ( mstvea.Nodes.Contains( node ) )
                     {
                        this.SelectedNodesList.Add( node );
                     }
                  }

                  this.SuspendMultiSelectEvents = false;

                  if ( ( this.AfterMultiSelect != null ) &&
                       ( selected_nodes.Count > 0 ) )
                  {
                     MultiSelectTreeViewEventArgs tvea;

                     // One surviving node is reported as NodeAdded and several as
                     // MultipleNodesAdded.
                     if ( mstvea.Nodes.Count == 1 )
                     {
                        tvea = new MultiSelectTreeViewEventArgs(
                           mstvea.Nodes[ 0 ] , MultiSelectActions.NodeAdded );
                     }
                     else
                     {
                        tvea = new MultiSelectTreeViewEventArgs(
                           mstvea.Nodes , MultiSelectActions.MultipleNodesAdded );
                     }

                     this.OnAfterMultiSelect( tvea );
                     return;
                  }
               }
            }
         }
         else
         {
            // A plain selection clears the list, keeps only this node and makes it the anchor for
            // a later Shift range.
            SelectedNodesList.Clear();

            if ( e.Node != null )
            {
               this.SelectedNodesList.Add( e.Node );
            }

            this.PrevClickedNode = e.Node;
            base.OnAfterSelect( e );
         }
      }

      /// <summary>
      /// Disposes the component container created in InitializeComponent, then the base control.
      /// </summary>
      protected override void Dispose( Boolean disposing )
      {
         if ( disposing && ( this.components != null ) )
         {
            this.components.Dispose();
         }

         base.Dispose( disposing );
      }

      #endregion


      /// <summary>
      /// WndProc keeps button messages from the native control, which would otherwise select on
      /// its own. Mono's TreeView selects in handlers of its own MouseDown and MouseUp events,
      /// which WndProc raises; those handlers are taken off so that selection is done here only.
      /// </summary>
      private void DetachBaseMouseSelection()
      {
         // Both base handlers are looked up by name as non-public instance methods; if either is
         // not found, nothing is detached.
         System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
         System.Reflection.MethodInfo down = typeof( TreeView ).GetMethod( "MouseDownHandler" , flags );
         System.Reflection.MethodInfo up = typeof( TreeView ).GetMethod( "MouseUpHandler" , flags );

         if ( ( down != null ) && ( up != null ) )
         {
            // Delegates bound to this instance and the same method compare equal, so these
            // removals drop the base class's own subscriptions.
            this.MouseDown -= (MouseEventHandler)Delegate.CreateDelegate( typeof( MouseEventHandler ) , this , down );
            this.MouseUp -= (MouseEventHandler)Delegate.CreateDelegate( typeof( MouseEventHandler ) , this , up );
         }
      }

      /// <summary>
      /// Creates the container that Dispose releases.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }

      /// <summary>
      /// Runs for every node that enters the list, whether by click or through SelectedNodes.
      /// </summary>
      private void Node_Added( TreeNode node )
      {
         this.HighlightNode( node );
         this.OnAfterMultiSelect( new MultiSelectTreeViewEventArgs( node , MultiSelectActions.NodeAdded ) );
      }

      private void Node_Removed( TreeNode node )
      {
         this.UnhighlightNode( node );

         // An anchor that is no longer selected cannot start a Shift range.
         if ( node == this.PrevClickedNode )
         {
            this.PrevClickedNode = null;
         }

         this.OnAfterMultiSelect( new MultiSelectTreeViewEventArgs( node , MultiSelectActions.NodeRemoved ) );
      }

      /// <summary>
      /// Receives the nodes the list held before clearing; a new list is passed on so the event
      /// args do not share it.
      /// </summary>
      private void Nodes_Cleared( List<TreeNode> nodes )
      {
         foreach ( TreeNode node in nodes )
         {
            this.UnhighlightNode( node );
         }

         this.PrevClickedNode = null;

         this.OnAfterMultiSelect( new MultiSelectTreeViewEventArgs(
                                     new List<TreeNode>( nodes ) ,
                                     MultiSelectActions.MultipleNodesRemoved ) );
      }


      /// <summary>
      /// Standard Win32 window message identifiers matched in WndProc.
      /// </summary>
      private const Int32 WM_SETFOCUS = 0x0007;
      private const Int32 WM_MOUSEMOVE = 0x0200;
      private const Int32 WM_LBUTTONDOWN = 0x0201;
      private const Int32 WM_LBUTTONUP = 0x0202;
      private const Int32 WM_LBUTTONDBLCLK = 0x0203;
      private const Int32 WM_RBUTTONDOWN = 0x0204;
      private const Int32 WM_RBUTTONUP = 0x0205;
      private const Int32 WM_RBUTTONDBLCLK = 0x0206;

      /// <summary>
      /// Created in the constructors and never replaced, so SelectedNodes always returns the same
      /// object.
      /// </summary>
      private MultiSelectTreeView.NodeList SelectedNodesList;
      /// <summary>
      /// Anchor for Shift ranges; plain and Ctrl selections set it, and removing that node or
      /// clearing the list resets it.
      /// </summary>
      private TreeNode PrevClickedNode;


      /// <summary>
      /// Mouse state carried from one window message to the next: press location, button, node,
      /// drag arming and double-click or deselect mode.
      /// </summary>
      private Boolean DoubleClicked = false;
      private TreeNode MouseDownNode = null;
      private Boolean RemoveSelected = false;
      private MouseButtons MouseDownButton = MouseButtons.None;
      private Boolean CanDrag = false;
      private Point MouseDownPoint = Point.Empty;
      private TreeViewHitTestLocations MouseDownLocation = TreeViewHitTestLocations.None;

      private Boolean RaiseAfterSelectEvent = false;
      private Boolean RaiseBeforeSelectEvent = false;
      /// <summary>
      /// Backing field of SuspendMultiSelectEvents; WM_SETFOCUS writes it directly.
      /// </summary>
      private Boolean MultiSelectEventsSuspended = false;

      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// IList of selected nodes backed by a List. It accepts only nodes of its owning view and
      /// reports every change through internal events, which both view constructors subscribe to
      /// before use.
      /// </summary>
      public class NodeList : IList<TreeNode>
      {
         private List<TreeNode> TreeNodes = new List<TreeNode>();
         private MultiSelectTreeView Parent;

         public NodeList( MultiSelectTreeView parent )
         {
            this.Parent = parent;
         }

         #region IList<TreeNode> Members

         public TreeNode this[ int index ]
         {
            get
            {
               return ( this.TreeNodes[ index ] );
            }
            set
            {
               // A node from another view is ignored; a valid one replaces the entry in place, and
               // neither NodeAdded nor NodeRemoved is raised for it.
               if ( value.TreeView == this.Parent )
               {
                  this.TreeNodes[ index ] = value;
               }
            }
         }

         #endregion


         #region ICollection<TreeNode> Members

         public int Count
         {
            get
            {
               return ( this.TreeNodes.Count );
            }
         }

         public bool IsReadOnly
         {
            get
            {
               return ( false );
            }
         }

         internal event NodeContainerEventHandler NodeAdded;
         internal event NodeContainerEventHandler NodeRemoved;
         internal event NodeContainerClearedEventHandler NodesCleared;

         /// <summary>
         /// Null nodes and nodes of other views are dropped with no event; duplicates are not
         /// checked, so adding a listed node stores it twice and raises NodeAdded again.
         /// </summary>
         public void Add( TreeNode item )
         {
            if ( ( item != null ) && ( item.TreeView == this.Parent ) )
            {
               this.TreeNodes.Add( item );
               this.NodeAdded( item );
            }
         }

         public void Clear()
         {
            // The copy lets the cleared handler see what was removed; NodesCleared is raised even
            // when the list was already empty.
            List<TreeNode> old_list = new List<TreeNode>( this.TreeNodes );
            this.TreeNodes.Clear();
            this.NodesCleared( old_list );
         }

         public Boolean Contains( TreeNode item )
         {
            return ( this.TreeNodes.Contains( item ) );
         }

         public void CopyTo( TreeNode[] array ,
                             Int32 array_index )
         {
            this.TreeNodes.CopyTo( array , array_index );
         }

         /// <summary>
         /// Removes the first occurrence only, and NodeRemoved fires only when something was
         /// actually removed.
         /// </summary>
         public Boolean Remove( TreeNode item )
         {
            if ( this.TreeNodes.Remove( item ) )
            {
               this.NodeRemoved( item );
               return ( true );
            }
            else
            {
               return ( false );
            }
         }

         #endregion


         #region IList<TreeNode> Members

         public int IndexOf( TreeNode item )
         {
            return ( this.TreeNodes.IndexOf( item ) );
         }

         /// <summary>
         /// Same ownership test as Add; a node of another view is dropped without an event.
         /// </summary>
         public void Insert( int index , TreeNode item )
         {
            if ( item.TreeView == this.Parent )
            {
               this.TreeNodes.Insert( index , item );
               this.NodeAdded( item );
            }
         }

         public void RemoveAt( int index )
         {
            // An out-of-range index throws here, before the list changes or any event fires.
            TreeNode node = this.TreeNodes[ index ];

            this.TreeNodes.RemoveAt( index );
            this.NodeRemoved( node );
         }

         #endregion


         #region IEnumerable<TreeNode> Members

         /// <summary>
         /// Returns the backing list's enumerator, so changing the list during a foreach over it
         /// throws; callers gather changes in a separate list first.
         /// </summary>
         public IEnumerator<TreeNode> GetEnumerator()
         {
            return ( this.TreeNodes.GetEnumerator() );
         }

         #endregion


         #region IEnumerable Members

         System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
         {
            return ( ( (System.Collections.IEnumerable)this.TreeNodes ).GetEnumerator() );
         }

         #endregion
      }

      /// <summary>
      /// One step of a root-to-node path built by NodesInOrder; a null Node stands for the view's
      /// top-level collection.
      /// </summary>
      protected struct NodeCollectionPair
      {
         public TreeNode Node;
         public TreeNodeCollection Collection;

         public NodeCollectionPair( TreeNode node , TreeNodeCollection collection )
         {
            this.Node = node;
            this.Collection = collection;
         }
      }
   }
}
