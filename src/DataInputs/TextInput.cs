/*
 * Edits a Variable's string Value through a single TextBox. Locking uses ReadOnly, while Enabled
 * stays true, so enable and disable toggle ReadOnly instead of the base behaviour.
 */
using System;
using System.Windows.Forms;

namespace WelveLio.DataInputs
{
    class TextInput : DataInput
    {
        public TextInput(Variable v, Form f)
        {
            this.variable = v;
            this.form = f;
        }

        /// <summary>
        /// The cast needs setupInput to have run first, since input is null until then.
        /// </summary>
        public override void enable()
        {
            if (variable.isEditable() && !variable.isFinal())
            {
                ((TextBox)this.input).ReadOnly = false;
            }
        }

        public override void disable()
        {
            ((TextBox)this.input).ReadOnly = true;
        }

        public override void updateVariable()
        {
            variable.Value = input.Text;
        }

        public override void updateInput(String value)
        {
            this.input.Text = value;
        }

        public override bool valueChanged()
        {
            // Plain string inequality, so any difference in case or whitespace counts as a change.
            return this.input.Text != this.variable.Value;
        }

        public override String getValue()
        {
            return this.input.Text;
        }

        public override void setupInput()
        {
            this.input = new TextBox();
            this.input.Size = new System.Drawing.Size(160, 30);
            this.input.Location = new System.Drawing.Point(inputPos, rowHeight * row);
            this.input.Text = variable.Value;
            // Final or non-editable variables start read-only.
            if (variable.isFinal() || !variable.isEditable())
                ((TextBox)this.input).ReadOnly = true;
            this.input.Enabled = true;
            this.form.Controls.Add(this.input);
        }
    }
}
