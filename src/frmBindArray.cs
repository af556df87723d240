/*
 * Shows the array binds of a BindCtrl in a grid and writes user edits back into it, with one
 * column per bind and one row per element. MakeGrid rebuilds the grid from the bind object for
 * whichever radio button is checked: the input array binds, or the returned values. CellEndEdit
 * writes each edited cell back to its bind element. CellContentClick opens a text dialog for CLOB
 * cells, because the grid shows only a marker for them. MakeGrid runs from the constructor and
 * again whenever the radio selection changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ConvoyLib;

namespace OCIProgram
{
    public partial class frmBindArray : Form
    {
        /// <summary>
        /// The caller's bind object; every read and every edit in this form goes through it.
        /// </summary>
        private BindCtrl myBind;
        /// <summary>Counts MakeGrid calls, so that a fill sees when a nested call has rebuilt the grid.</summary>
        private int myMakeGridCount;

        /// <summary>
        /// Value-type codes cast from GetBindValueTypeByName; MakeGrid fills cells only for NUMBER,
        /// STRING and CLOBD, so cells of other types stay empty.
        /// </summary>
        enum FLDMD { NUMBER = 1, STRING = 2, CLOBD = 3, BLOBD = 4, VARBIN = 5 };
        /// <summary>
        /// Direction codes compared with GetBindDir: TO_DB selects input binds, TO_USER selects
        /// returned ones.
        /// </summary>
        enum DIR { TO_DB = 0, TO_USER = 1 };

        /// <summary>
        /// Rebuilds columns and rows from scratch on each call, with the grid hidden and a wait
        /// cursor shown while it fills. In bind mode the column and row counts come from ArrayCount
        /// and ArrayRecs. In return mode they come from RetBindCount and RetBindRecordCount.
        /// </summary>
        public void MakeGrid()
        {
            DataGridViewTextBoxColumn[] newCol;
            int i, j, wCount;
            string wCaption;
            short nRet = 0;
            FLDMD[] eValueTypes;
            string[] atColNames;
            int my_count;
            int my_records;
            // Taken before any event can run, so this call's number identifies it against any
            // later nested call.
            int wMakeGridNo = ++myMakeGridCount;

            Application.UseWaitCursor = true;
            grdBindArray.Visible = false;
            grdBindArray.Rows.Clear();
            grdBindArray.Columns.Clear();
            grdBindArray.AutoSize =  false;

            if (rbBind.Checked)
            {
                my_count = ((IBindCtrl)myBind).ArrayCount;
                my_records = ((IBindCtrl)myBind).ArrayRecs;
            }
            else
            {
                my_count = ((IBindCtrl)myBind).RetBindCount;
                my_records = ((IBindCtrl)myBind).RetBindRecordCount;
                // Only return mode has this early exit, and it leaves the grid cleared and empty.
                // The cursor and visibility are restored here because the normal ending is
                // skipped.
                if (my_count == 0 ||  my_records == 0)
                {
                    Application.UseWaitCursor = false;
                    grdBindArray.Visible = true;
                    return;
                }
            }

            // The arrays are sized from the count property, while wCount below counts only the
            // binds that pass the filter; column index j in the fill loop indexes both.
            eValueTypes = new FLDMD[my_count];
            newCol = new DataGridViewTextBoxColumn[my_count];
            atColNames = new string[my_count];

            wCount = 0;
            for (i = 0; i < ((IBindCtrl)myBind).BindCount; i++)
            {
                // Bind mode takes binds going to the database that have elements; return mode
                // takes every bind coming back to the user. Columns follow the BindCount order.
                if ((rbBind.Checked && ((IBindCtrl)myBind).GetBindDir(i) == (int)DIR.TO_DB && ((IBindCtrl)myBind).GetBindElementCount(i)>0) ||
                     (rbReturn.Checked && ((IBindCtrl)myBind).GetBindDir(i) == (int)DIR.TO_USER))
                {
                    // The header text doubles as the bind name, which CellEndEdit and
                    // CellContentClick read back to address the bind.
                    atColNames[wCount] = ((IBindCtrl)myBind).GetBindName(i);
                    newCol[wCount] = new DataGridViewTextBoxColumn();
                    newCol[wCount].Name = "col" + wCount.ToString();
                    wCaption = ((IBindCtrl)myBind).GetBindName(i);
                    newCol[wCount].HeaderText = wCaption;
                    newCol[wCount].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    // Row i is element i of the bind, so rows must not be reordered by a header click.
                    newCol[wCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                    eValueTypes[wCount] = (FLDMD)((IBindCtrl)myBind).GetBindValueTypeByName(wCaption);
                    wCount = wCount + 1;
                }
            }
                
            grdBindArray.Columns.AddRange(newCol);
            // Setting RowCount creates the empty rows that the loop below fills cell by cell.
            grdBindArray.RowCount = my_records;

            for (i = 0; i < my_records; i++)
            {
                for (j = 0; j < my_count; j++)
                {
                    // This keeps the UI responsive across large grids; events, such as a radio
                    // change re-entering MakeGrid, can run during the loop. The nested call has then
                    // rebuilt and filled the grid, so this fill stops.
                    Application.DoEvents();
                    if (wMakeGridNo != myMakeGridCount)
                        return;
                    switch (eValueTypes[j])
                    {
                        // CLOB text is not shown: the cell holds the marker "CLOB" and its tooltip
                        // holds the length followed by "Bytes", for example "120Bytes".
                        case FLDMD.CLOBD:
                            grdBindArray[j, i].Value = "CLOB";
                            grdBindArray[j, i].ToolTipText = ((IBindCtrl)myBind).GetBindValueLenByName(atColNames[j], (uint) i).ToString() +"Bytes";
                            break;

                        case FLDMD.STRING:
                            grdBindArray[j, i].Value = ((IBindCtrl)myBind).GetStringByName(atColNames[j], i);
                            break;

                        case FLDMD.NUMBER:
                            // The call fills nRet; -1 marks a null element, which is shown as
                            // "(Null)" instead of the number.
                            grdBindArray[j, i].Value = ((IBindCtrl)myBind).GetNumberByName(atColNames[j], i, ref nRet);
                            if (nRet == -1)
                                grdBindArray[j, i].Value = "(Null)";
                            break;
                    }
                }

            }

            grdBindArray.Visible = true;
            Application.UseWaitCursor = false;            

        }


        /// <summary>
        /// InitializeComponent must run and myBind must be set before MakeGrid, which reads the
        /// radio buttons, the grid and the bind object.
        /// </summary>
        public frmBindArray(ConvoyLib.BindCtrl orgBind)
        {
            InitializeComponent();
            myBind = orgBind;
            MakeGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown with ShowDialog.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Writes the edited cell back to element RowIndex of the bind named by the column header,
        /// looking up that bind's type again by name. A null cell value becomes an empty string.
        /// </summary>
        private void grdBindArray_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string wVal,wCaption;
            int outWord;
            short outNull;
            FLDMD wType;

            if (grdBindArray[e.ColumnIndex, e.RowIndex].Value == null)
                wVal = "";
            else
                wVal = grdBindArray[e.ColumnIndex, e.RowIndex].Value.ToString();

            wCaption =  grdBindArray.Columns[e.ColumnIndex].HeaderText;
            wType = (FLDMD)((IBindCtrl)myBind).GetBindValueTypeByName(wCaption);
            // For NUMBER, an empty or non-integer entry becomes a null element with value 0. For
            // example, "42" stores 42 with indicator 0, while "abc" or the "(Null)" text from
            // MakeGrid stores 0 with indicator -1.
            if (wType == FLDMD.NUMBER)
            {
                // NULL有りか
                if (wVal == "")
                {
                    outNull = -1;
                    outWord = 0;
                }
                else if (Int32.TryParse(wVal,out outWord))
                {
                    outNull = 0;
                }
                else
                {
                    outNull = -1;
                    outWord = 0;
                }
                ((IBindCtrl)myBind).SetNumArrayValueByName(grdBindArray.Columns[e.ColumnIndex].HeaderText, (uint)e.RowIndex,
                    outWord , outNull);
            }
            // A CLOB cell holds the "CLOB" marker, not the text, so leaving it unchanged keeps the text.
            else if (wType != FLDMD.CLOBD || wVal != "CLOB")
            {
                ((IBindCtrl)myBind).SetStrArrayValueByName(grdBindArray.Columns[e.ColumnIndex].HeaderText, (uint)e.RowIndex, wVal);
            }
        }

        /// <summary>
        /// This fires both when rbReturn is checked and when choosing rbBind unchecks it, so this
        /// one handler rebuilds the grid for either mode.
        /// </summary>
        private void rbReturn_CheckedChanged(object sender, EventArgs e)
        {
            MakeGrid();
        }

        /// <summary>
        /// Opens the CLOB text of the clicked element in frmLOBTxt and writes it back only if it
        /// changed.
        /// </summary>
        private void grdBindArray_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string wCaption;
            string wIn;
            int iRet;

            // A header click comes with a row or column index of -1.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            wCaption = grdBindArray.Columns[e.ColumnIndex].HeaderText;            

            if (grdBindArray[e.ColumnIndex, e.RowIndex].Value != null && grdBindArray[e.ColumnIndex, e.RowIndex].Value.ToString() == "CLOB")
            {
                wIn=((IBindCtrl)myBind).GetStringByName(wCaption, e.RowIndex);
                frmLOBTxt frm = new frmLOBTxt(wIn);

                // sRet starts equal to the current text, so a dialog closed without edits compares
                // equal and nothing is written.
                frm.sRet=wIn;
                frm.ShowDialog();

                if (wIn != frm.sRet)
                {
                    iRet = ((IBindCtrl)myBind).SetStrArrayValueByName(wCaption, (uint)e.RowIndex, frm.sRet);
                    // iRet is the value returned by SetStrArrayValueByName, shown as it is.
                    MessageBox.Show("Updated(" + iRet.ToString() +")");
                }
                // Disposed here by hand, since a form shown with ShowDialog is not disposed when
                // it closes.
                frm.Dispose();
            }
                
            
        }


    }
}
