/*
 * Edits the TFILTER table of a DsHole dataset passed in by the caller. Each row holds a hole type,
 * optional start/end ranges for five measurements, and a "#RRGGBB" colour string. Selecting a grid
 * row copies its values into the edit controls through UpdateEditBySelectedRow, and Add or Update
 * copies them back through SetValToRow. A ConstraintException from the table is reported as a
 * duplicate. The type combo decides which range groups are shown and enabled, and disabled groups
 * are saved as nulls. The grid is ordered by id, so moving a row up or down swaps ids, and the
 * header painter merges each start/end column pair into one caption.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.HoleColoring.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.HoleColoring
{
    public partial class FrmHoleColoring : Form
    {
        /// <summary>
        /// Column indexes in dgvFilter. Each range takes two adjacent columns, start then end, so
        /// each _S index is the previous one plus 2: Dia 3, BoreDia 5, BoreDepth 7, SinkDia 9,
        /// ThreadDepth 11, which puts Color at 13.
        /// </summary>
        private const Int32 CLM_ID = 0;
        private const Int32 CLM_TYPE_NAME = 2;
        private const Int32 CLM_DIA_S = 3;
        private const Int32 CLM_BOREDIA_S = CLM_DIA_S + 2;
        private const Int32 CLM_BOREDEP_S = CLM_BOREDIA_S + 2;
        private const Int32 CLM_SINKDIA_S = CLM_BOREDEP_S + 2;
        private const Int32 CLM_THREADDEP_S = CLM_SINKDIA_S + 2;
        private const Int32 CLM_COLOR = CLM_THREADDEP_S + 2;

        /// <summary>
        /// デザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The designer creates its own DsHole inside InitializeComponent and binds both binding
        /// sources to it. After swapping in the caller's dataset, both sources must be re-pointed,
        /// or the grid and combo would keep showing the designer's empty instance.
        /// </summary>
        public FrmHoleColoring(DsHole ds)
        {
            InitializeComponent();
            dsHole = ds;

            tFILTERBindingSource.DataSource = dsHole;
            tTYPEBindingSource.DataSource = dsHole;
        }

        private void FrmHoleColoring_Load(object sender, EventArgs e)
        {
            // First fills the edit controls from whatever row is selected. Then it applies the
            // group visibility for the current type; the handler ignores its arguments, so passing
            // nulls is fine.
            UpdateEditBySelectedRow();
            cmbType_SelectedIndexChanged(null, null);
        }

        private void FrmHoleColoring_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbType.SelectedValue != null)
            {
                // SelectedValue is the TTYPE id, because ValueMember is "id". gbDia is never
                // touched here, so it stays usable for every type. Type 2 hides all other groups,
                // and a value outside 1–5 leaves the groups as they were.
                switch ((Int32)cmbType.SelectedValue)
                {
                    case 1:
                        gbSinkDia.Visible = false;
                        gbSinkDia.Enabled = false;
                        gbThreadDepth.Visible = false;
                        gbThreadDepth.Enabled = false;
                        gbBoreDepth.Visible = gbBoreDia.Visible = true;
                        gbBoreDepth.Enabled = gbBoreDia.Enabled = true;
                        break;
                    case 2:
                        gbBoreDepth.Visible = gbBoreDia.Visible = false;
                        gbBoreDepth.Enabled = gbBoreDia.Enabled = false;
                        gbSinkDia.Visible = false;
                        gbSinkDia.Enabled = false;
                        gbThreadDepth.Visible = false;
                        gbThreadDepth.Enabled = false;
                        break;
                    case 3:
                        gbBoreDepth.Visible = gbBoreDia.Visible = false;
                        gbBoreDepth.Enabled = gbBoreDia.Enabled = false;
                        gbThreadDepth.Visible = false;
                        gbThreadDepth.Enabled = false;
                        gbSinkDia.Visible = true;
                        gbSinkDia.Enabled = true;
                        break;
                    case 4:
                    case 5:
                        gbBoreDepth.Visible = gbBoreDia.Visible = false;
                        gbBoreDepth.Enabled = gbBoreDia.Enabled = false;
                        gbSinkDia.Visible = false;
                        gbSinkDia.Enabled = false;
                        gbThreadDepth.Visible = true;
                        gbThreadDepth.Enabled = true;
                        break;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The row is filled from the edit controls before it is added. AddTFILTERRow throws
            // ConstraintException when the new values clash with a table constraint. The binding
            // source sorts by id, so selecting the last grid row selects the new row only when its
            // id is the largest.
            DsHole.TFILTERRow row = dsHole.TFILTER.NewTFILTERRow();
            SetValToRow( row );
            try
            {
                dsHole.TFILTER.AddTFILTERRow(row);
                dgvFilter.Rows[dgvFilter.Rows.Count - 1].Selected = true;
            }
            catch( System.Data.ConstraintException )
            {
                Message.ShowErrorMessage( Resources.APP_NAME, Resources.MSG_DUPE );
			}
        }

        /// <summary>
        /// Copies the edit controls into a row; btnAdd and btnUpdate both use it. For each range,
        /// both ends become null when its group is disabled by the type or its checkbox is ticked.
        /// Otherwise the two numbers are ordered with Min/Max, so entering start 5.000 and end
        /// 2.000 stores _s = 2.0 and _e = 5.0. The two ends of a range are therefore always null
        /// together or both set, which UpdateEditBySelectedRow relies on.
        /// </summary>
        private void SetValToRow(DsHole.TFILTERRow row)
        {
            row.Type_id = (int)cmbType.SelectedValue;
            row.Type_Name = cmbType.Text;
            if (!gbDia.Enabled || cbDia.Checked)
            {
                row.SetDia_sNull();
                row.SetDia_eNull();
            }
            else
            {
                row.Dia_s = Math.Min((Double)numDia_s.Value, (Double)numDia_e.Value);
                row.Dia_e = Math.Max((Double)numDia_s.Value, (Double)numDia_e.Value);
            }
            if (!gbBoreDia.Enabled || cbBoreDia.Checked)
            {
                row.SetBoreDia_sNull();
                row.SetBoreDia_eNull();
            }
            else
            {
                row.BoreDia_s = Math.Min((Double)numBoreDia_s.Value, (Double)numBoreDia_e.Value);
                row.BoreDia_e = Math.Max((Double)numBoreDia_s.Value, (Double)numBoreDia_e.Value);
            }
            if (!gbBoreDepth.Enabled || cbBoreDepth.Checked)
            {
                row.SetBoreDepth_sNull();
                row.SetBoreDepth_eNull();
            }
            else
            {
                row.BoreDepth_s = Math.Min((Double)numBoreDepth_s.Value, (Double)numBoreDepth_e.Value);
                row.BoreDepth_e = Math.Max((Double)numBoreDepth_s.Value, (Double)numBoreDepth_e.Value);
            }
            if (!gbSinkDia.Enabled || cbSinkDia.Checked)
            {
                row.SetSinkDia_sNull();
                row.SetSinkDia_eNull();
            }
            else
            {
                row.SinkDia_s = Math.Min((Double)numSinkDia_s.Value, (Double)numSinkDia_e.Value);
                row.SinkDia_e = Math.Max((Double)numSinkDia_s.Value, (Double)numSinkDia_e.Value);
            }
            if (!gbThreadDepth.Enabled || cbThreadDepth.Checked)
            {
                row.SetThreadDepth_sNull();
                row.SetThreadDepth_eNull();
            }
            else
            {
                row.ThreadDepth_s = Math.Min((Double)numThreadDepth_s.Value, (Double)numThreadDepth_e.Value);
                row.ThreadDepth_e = Math.Max((Double)numThreadDepth_s.Value, (Double)numThreadDepth_e.Value);
            }
            // The colour is stored as the label text, which SetEditColor keeps in "#RRGGBB" form.
            row.Color = GetEditColorText();
        }

        /// <summary>
        /// Formats only the RGB channels, so alpha is dropped; for example R=255, G=128, B=0 gives
        /// "#FF8000".
        /// </summary>
        private void SetEditColor( Color c )
        {
            lblColor.BackColor = c;
            lblColor2.Text = string.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
        }
        private void SetEditColor( string str )
        {
            // The stored "#RRGGBB" text is passed to FromHtml with "#" replaced by "0x". The label
            // shows the string exactly as given.
            lblColor.BackColor = System.Drawing.ColorTranslator.FromHtml(str.Replace("#", "0x"));
            lblColor2.Text = str;
        }
        private string GetEditColorText()
        {
            return lblColor2.Text;
        }
        private Color GetEditColor()
        {
            return lblColor.BackColor;
        }

        private void cbDia_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the box greys out both ends of the range; SetValToRow then stores nulls for
            // it.
            numDia_s.Enabled = numDia_e.Enabled = !cbDia.Checked;
        }

        private void cbBoreDia_CheckedChanged(object sender, EventArgs e)
        {
            numBoreDia_s.Enabled = numBoreDia_e.Enabled = !cbBoreDia.Checked;
        }

        private void cbBoreDepth_CheckedChanged(object sender, EventArgs e)
        {
            numBoreDepth_s.Enabled = numBoreDepth_e.Enabled = !cbBoreDepth.Checked;
        }

        private void cbSinkDia_CheckedChanged(object sender, EventArgs e)
        {
            numSinkDia_s.Enabled = numSinkDia_e.Enabled = !cbSinkDia.Checked;
        }

        private void cbThreadDepth_CheckedChanged(object sender, EventArgs e)
        {
            numThreadDepth_s.Enabled = numThreadDepth_e.Enabled = !cbThreadDepth.Checked;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (dgvFilter.SelectedRows.Count > 0)
            {
                // Column 0 holds the row id. It stays in the grid for this lookup even though the
                // cell painter hides it.
                Int32 indx = (Int32)dgvFilter.SelectedRows[0].Cells[0].Value;
                DsHole.TFILTERRow row = dsHole.TFILTER.FindByid(indx);
                try
                {
                    // Editing inside BeginEdit/EndEdit lets a constraint failure be rolled back
                    // with CancelEdit. Without that, the row would keep the rejected values.
                    row.BeginEdit();
                    SetValToRow(row);
                    row.EndEdit();
                }
                catch (System.Data.ConstraintException)
                {
                    row.CancelEdit();
                    Message.ShowErrorMessage(Resources.APP_NAME, Resources.MSG_DUPE);
                }
            }
        }

        private void dgvFilter_SelectionChanged(object sender, EventArgs e)
        {
            UpdateEditBySelectedRow();
        }

        /// <summary>
        /// Loads the selected row into the edit controls and sets which buttons are enabled. The
        /// type is set first, which fires cmbType_SelectedIndexChanged and switches the range
        /// groups before their values are loaded. Only each _s column is tested for null, because
        /// SetValToRow keeps both ends null or set together. When a range is null, its numeric
        /// boxes keep their previous values.
        /// </summary>
        private void UpdateEditBySelectedRow()
        {
            int iSel = -1;
            bool bSel = dgvFilter.SelectedRows.Count > 0;
            if (bSel)
            {
                iSel = dgvFilter.SelectedRows[0].Index;
                Int32 indx = (Int32)dgvFilter.SelectedRows[0].Cells[0].Value;
                DsHole.TFILTERRow row = dsHole.TFILTER.FindByid(indx);

                cmbType.SelectedValue = row.Type_id;
                cbDia.Checked = row.IsDia_sNull();
                if (!row.IsDia_sNull())
                {
                    numDia_s.Value = (decimal)row.Dia_s;
                    numDia_e.Value = (decimal)row.Dia_e;
                }
                cbBoreDia.Checked = row.IsBoreDia_sNull();
                if (!row.IsBoreDia_sNull())
                {
                    numBoreDia_s.Value = (decimal)row.BoreDia_s;
                    numBoreDia_e.Value = (decimal)row.BoreDia_e;
                }
                cbBoreDepth.Checked = row.IsBoreDepth_sNull();
                if (!row.IsBoreDepth_sNull())
                {
                    numBoreDepth_s.Value = (decimal)row.BoreDepth_s;
                    numBoreDepth_e.Value = (decimal)row.BoreDepth_e;
                }
                cbSinkDia.Checked = row.IsSinkDia_sNull();
                if (!row.IsSinkDia_sNull())
                {
                    numSinkDia_s.Value = (decimal)row.SinkDia_s;
                    numSinkDia_e.Value = (decimal)row.SinkDia_e;
                }
                cbThreadDepth.Checked = row.IsThreadDepth_sNull();
                if (!row.IsThreadDepth_sNull())
                {
                    numThreadDepth_s.Value = (decimal)row.ThreadDepth_s;
                    numThreadDepth_e.Value = (decimal)row.ThreadDepth_e;
                }
                SetEditColor(row.Color);
            }
            // iSel stays -1 when nothing is selected, which disables both move buttons. With 3
            // rows, iSel 0 enables only Down, and iSel 2 enables only Up.
            btnUpdate.Enabled = btnDel.Enabled = bSel;
            btnUp.Enabled = (iSel > 0);
            btnDown.Enabled = (iSel < dgvFilter.Rows.Count - 1) && !(iSel < 0);
        }

        /// <summary>
        /// Swaps two grid rows by exchanging their ids; because the binding source sorts by id, the
        /// rows trade places. The index check is against the table's row count.
        /// </summary>
        private void rowSwap(int indx1, int indx2)
        {
            if (0 <= Math.Min(indx1, indx2) && Math.Max(indx1, indx2) < dsHole.TFILTER.Rows.Count)
            {
                Int32 id1 = (Int32)dgvFilter.Rows[indx1].Cells[0].Value;
                Int32 id2 = (Int32)dgvFilter.Rows[indx2].Cells[0].Value;
                DsHole.TFILTERRow row1 = dsHole.TFILTER.FindByid(id1);
                DsHole.TFILTERRow row2 = dsHole.TFILTER.FindByid(id2);
                // The temporary 0 keeps the two rows from holding the same id for a moment. For
                // ids 3 and 5: row1 becomes 0, row2 becomes 3, then row1 becomes 5.
                row1.id = 0; row2.id = id1; row1.id = id2;

            }
        }
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (dgvFilter.SelectedRows.Count > 0)
            {
                Int32 oldindx = dgvFilter.SelectedRows[0].Index;
                // Arguments are evaluated left to right, so this calls rowSwap(old, old - 1).
                // Afterwards oldindx is the new position, which is then selected; selected row 2
                // becomes row 1.
                rowSwap(oldindx, --oldindx);
                dgvFilter.Rows[oldindx].Selected = true;
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (dgvFilter.SelectedRows.Count > 0)
            {
                Int32 oldindx = dgvFilter.SelectedRows[0].Index;
                // Same pattern as btnUp_Click: rowSwap(old, old + 1), then the row's new position
                // is selected.
                rowSwap(oldindx, ++oldindx);
                dgvFilter.Rows[oldindx].Selected = true;
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dgvFilter.SelectedRows.Count > 0)
            {
                Int32 oldindx = dgvFilter.SelectedRows[0].Index;
                // Clears the selection and suspends binding on the grid's CurrencyManager around
                // RemoveAt. The grid row is removed while the binding is paused, then binding
                // resumes.
                dgvFilter.ClearSelection();
                CurrencyManager cm = (CurrencyManager)this.dgvFilter.BindingContext[this.dgvFilter.DataSource];
                cm.SuspendBinding();
                dgvFilter.Rows.RemoveAt(oldindx);
                cm.ResumeBinding();

            }
        }

        /// <summary>
        /// 色を変更
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            // The chosen colour is only shown in the edit labels. It reaches a row when Add or
            // Update is clicked.
            if (dlgColor2.ShowDialog() == DialogResult.OK)
            {
                SetEditColor(dlgColor2.Color);
			}
		}

        private void dgvFilter_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if( e.ColumnIndex == 0 )
            {
                // Hides the id column the first time any of its cells is painted. It stays in the
                // grid so its values can still be read.
                dgvFilter.Columns[0].Visible = false;
            }
            // Header cells only. Each _S header is drawn over its own width plus the following _E
            // column, so one caption covers the pair. For example, the Dia header at column 3 is
            // widened by column 4's width. The type-name and colour headers (2 and 13) are drawn
            // at their own width.
            if (e.RowIndex == -1)
            {
                switch (e.ColumnIndex)
                {
                    case CLM_TYPE_NAME:
                    case CLM_DIA_S:
                    case CLM_DIA_S + 2:
                    case CLM_DIA_S + 4:
                    case CLM_DIA_S + 6:
                    case CLM_DIA_S + 8:
                    case CLM_DIA_S + 10:
                        Rectangle r1 = e.CellBounds;
                        switch (e.ColumnIndex)
                        {
                            case CLM_DIA_S:
                            case CLM_DIA_S + 2:
                            case CLM_DIA_S + 4:
                            case CLM_DIA_S + 6:
                            case CLM_DIA_S + 8:
                                r1.Width += dgvFilter.Columns[e.ColumnIndex + 1].Width;
                                break;
                        }
                        // Moving the rectangle up and left by 1 makes its border cover the grid
                        // line. The text is then pushed down by 2.
                        r1.X -= 1;
                        r1.Y -= 1;
                        using (SolidBrush b = new SolidBrush(dgvFilter.ColumnHeadersDefaultCellStyle.BackColor))
                        {
                            e.Graphics.FillRectangle(b, r1);
                            using (Pen p = new Pen(dgvFilter.GridColor))
                            {
                                e.Graphics.DrawRectangle(p, r1);
                            }
                        }
                        r1.Y += 2;

                        TextRenderer.DrawText(e.Graphics,
                            dgvFilter.Columns[e.ColumnIndex].HeaderText,
                            e.CellStyle.Font, r1, e.CellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        break;
                    // _E headers draw nothing, so they do not paint over the merged caption drawn
                    // from the column before.
                    case CLM_DIA_S + 1:
                    case CLM_DIA_S + 3:
                    case CLM_DIA_S + 5:
                    case CLM_DIA_S + 7:
                    case CLM_DIA_S + 9:
                        // nothing to do
                        break;
                    default:
                        if (dgvFilter.Columns[e.ColumnIndex].Visible)
                        {
                            // 背景を描画する
                            e.Paint(e.ClipBounds, e.PaintParts);
                        }
                        break;
                }
                // Set for every header cell, so default header painting never runs. Only the
                // default branch draws through e.Paint.
                e.Handled = true;
            }
        }

        private void dgvFilter_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if( e.RowIndex >= 0 && e.ColumnIndex == CLM_COLOR )
            {
                // Colours each colour cell with its own stored value, converted the same way as in
                // SetEditColor(string).
                Color c = System.Drawing.ColorTranslator.FromHtml( dgvFilter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace("#","0x") );
                e.CellStyle.BackColor = c;
            }
        }
    }
}
