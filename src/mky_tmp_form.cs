/*
 * A form type whose only member is an empty parameterless constructor.
 */
using System.Windows.Forms;

public class mky_tmp_form : Form
{
	public mky_tmp_form()
	{
	}
}
