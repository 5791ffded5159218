using System;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
	internal partial  class FRM_mdp : EVBEBEX.AlphaForms.ShadowForm
	{
		/// <summary>
		/// Stays 0 unless the hidden old-code spinners are changed.
		/// </summary>
		public int ancienMDP=0;
		public int nouveauMDP=0;
		
		#region Constructor
		internal FRM_mdp()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Traduction des textes ...
			Traduction.Traduire(this);
			
			// nouveauMDP is still 0 here, so the spinners start at 0 0 0 0. The "0000" format pads
			// to four characters; for example, 42 gives "0042".
			string mdpString = nouveauMDP.ToString("0000");
			NUD_nouveau1.Value = Convert.ToDecimal(mdpString[0].ToString());
			NUD_nouveau2.Value = Convert.ToDecimal(mdpString[1].ToString());
			NUD_nouveau3.Value = Convert.ToDecimal(mdpString[2].ToString());
			NUD_nouveau4.Value = Convert.ToDecimal(mdpString[3].ToString());

		}
		#endregion
		#region Evènements
		void pictureBox1_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion
		#region Boutons
		void BTN_annuler_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}
		
		void BTN_valider_Click(object sender, EventArgs e)
		{
			// Mono takes a typed digit into Value only when the box validates: the code is what the boxes show,
			// kept within their bounds as that validation does.
			decimal chiffre;
			foreach (NumericUpDown nud in new[] { NUD_nouveau1, NUD_nouveau2, NUD_nouveau3, NUD_nouveau4 })
				if (decimal.TryParse(nud.Text, out chiffre)) nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, chiffre));
			DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion
		#region NUD
		void NUD_ancien_ValueChanged(object sender, EventArgs e)
		{
			ancienMDP = Convert.ToInt32(NUD_ancien1.Value.ToString()+NUD_ancien2.Value.ToString()+NUD_ancien3.Value.ToString()+NUD_ancien4.Value.ToString());
		}
		
		void NUD_nouveau_ValueChanged(object sender, EventArgs e)
		{
			// Digits are joined and then parsed, so 0,4,2,7 gives "0427" and then 427. Leading
			// zeros are lost, and the range is 0 to 9999.
			nouveauMDP = Convert.ToInt32(NUD_nouveau1.Value.ToString()+NUD_nouveau2.Value.ToString()+NUD_nouveau3.Value.ToString()+NUD_nouveau4.Value.ToString());
		}
		#endregion
	
	
	}
}
