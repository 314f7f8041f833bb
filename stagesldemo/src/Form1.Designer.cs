namespace stagesldemo
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.commandLineLabel = new System.Windows.Forms.Label();
            this.commandLineTextBox = new System.Windows.Forms.TextBox();
            this.launchButton = new System.Windows.Forms.Button();
            this.methodLabel = new System.Windows.Forms.Label();
            this.methodTextBox = new System.Windows.Forms.TextBox();
            this.argumentsLabel = new System.Windows.Forms.Label();
            this.argumentsTextBox = new System.Windows.Forms.TextBox();
            this.callButton = new System.Windows.Forms.Button();
            this.callAsyncButton = new System.Windows.Forms.Button();
            this.shutdownButton = new System.Windows.Forms.Button();
            this.resultLabel = new System.Windows.Forms.Label();
            this.resultTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // commandLineLabel
            // 
            this.commandLineLabel.AutoSize = true;
            this.commandLineLabel.Location = new System.Drawing.Point(12, 15);
            this.commandLineLabel.Name = "commandLineLabel";
            this.commandLineLabel.Text = "Command line:";
            // 
            // commandLineTextBox
            // 
            this.commandLineTextBox.Location = new System.Drawing.Point(110, 12);
            this.commandLineTextBox.Name = "commandLineTextBox";
            this.commandLineTextBox.Size = new System.Drawing.Size(250, 20);
            // 
            // launchButton
            // 
            this.launchButton.Location = new System.Drawing.Point(370, 10);
            this.launchButton.Name = "launchButton";
            this.launchButton.Size = new System.Drawing.Size(90, 23);
            this.launchButton.Text = "Launch";
            this.launchButton.Click += new System.EventHandler(this.launchButton_Click);
            // 
            // methodLabel
            // 
            this.methodLabel.AutoSize = true;
            this.methodLabel.Location = new System.Drawing.Point(12, 51);
            this.methodLabel.Name = "methodLabel";
            this.methodLabel.Text = "Method:";
            // 
            // methodTextBox
            // 
            this.methodTextBox.Location = new System.Drawing.Point(110, 48);
            this.methodTextBox.Name = "methodTextBox";
            this.methodTextBox.Size = new System.Drawing.Size(250, 20);
            // 
            // argumentsLabel
            // 
            this.argumentsLabel.AutoSize = true;
            this.argumentsLabel.Location = new System.Drawing.Point(12, 80);
            this.argumentsLabel.Name = "argumentsLabel";
            this.argumentsLabel.Text = "Arguments\n(one a line):";
            // 
            // argumentsTextBox
            // 
            this.argumentsTextBox.Location = new System.Drawing.Point(110, 77);
            this.argumentsTextBox.Multiline = true;
            this.argumentsTextBox.Name = "argumentsTextBox";
            this.argumentsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.argumentsTextBox.Size = new System.Drawing.Size(250, 80);
            // 
            // callButton
            // 
            this.callButton.Location = new System.Drawing.Point(370, 46);
            this.callButton.Name = "callButton";
            this.callButton.Size = new System.Drawing.Size(90, 23);
            this.callButton.Text = "Call";
            this.callButton.Click += new System.EventHandler(this.callButton_Click);
            // 
            // callAsyncButton
            // 
            this.callAsyncButton.Location = new System.Drawing.Point(370, 75);
            this.callAsyncButton.Name = "callAsyncButton";
            this.callAsyncButton.Size = new System.Drawing.Size(90, 23);
            this.callAsyncButton.Text = "Call async";
            this.callAsyncButton.Click += new System.EventHandler(this.callAsyncButton_Click);
            // 
            // shutdownButton
            // 
            this.shutdownButton.Location = new System.Drawing.Point(370, 134);
            this.shutdownButton.Name = "shutdownButton";
            this.shutdownButton.Size = new System.Drawing.Size(90, 23);
            this.shutdownButton.Text = "Shut down";
            this.shutdownButton.Click += new System.EventHandler(this.shutdownButton_Click);
            // 
            // resultLabel
            // 
            this.resultLabel.AutoSize = true;
            this.resultLabel.Location = new System.Drawing.Point(12, 172);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Text = "Result:";
            // 
            // resultTextBox
            // 
            this.resultTextBox.Location = new System.Drawing.Point(110, 169);
            this.resultTextBox.Name = "resultTextBox";
            this.resultTextBox.ReadOnly = true;
            this.resultTextBox.Size = new System.Drawing.Size(350, 20);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 204);
            this.Controls.Add(this.commandLineLabel);
            this.Controls.Add(this.commandLineTextBox);
            this.Controls.Add(this.launchButton);
            this.Controls.Add(this.methodLabel);
            this.Controls.Add(this.methodTextBox);
            this.Controls.Add(this.argumentsLabel);
            this.Controls.Add(this.argumentsTextBox);
            this.Controls.Add(this.callButton);
            this.Controls.Add(this.callAsyncButton);
            this.Controls.Add(this.shutdownButton);
            this.Controls.Add(this.resultLabel);
            this.Controls.Add(this.resultTextBox);
            this.Name = "Form1";
            this.Text = "Stage SL demo";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label commandLineLabel;
        private System.Windows.Forms.TextBox commandLineTextBox;
        private System.Windows.Forms.Button launchButton;
        private System.Windows.Forms.Label methodLabel;
        private System.Windows.Forms.TextBox methodTextBox;
        private System.Windows.Forms.Label argumentsLabel;
        private System.Windows.Forms.TextBox argumentsTextBox;
        private System.Windows.Forms.Button callButton;
        private System.Windows.Forms.Button callAsyncButton;
        private System.Windows.Forms.Button shutdownButton;
        private System.Windows.Forms.Label resultLabel;
        private System.Windows.Forms.TextBox resultTextBox;
    }
}
