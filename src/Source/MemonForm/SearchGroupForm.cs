using System.Windows.Forms;
namespace Memon {
 public class SearchGroupForm : Form {
  public ComboBox comboBoxSearchString = new ComboBox(), comboBoxDateType = new ComboBox(), comboBoxDateCondition = new ComboBox(), comboBoxImportanceCondition = new ComboBox(), comboBoxImportanceValue = new ComboBox();
  public RadioButton radioButtonOnlyName = new RadioButton(), radioButtonOnlyMainText = new RadioButton(), radioButtonOnlyTag = new RadioButton(), radioButtonMainTextAndNameAndTag = new RadioButton(), radioButtonIncludeAll = new RadioButton(), radioButtonIncludeOR = new RadioButton(), radioButtonCompleteMatch = new RadioButton();
  public CheckBox checkBoxSearchSubGroup = new CheckBox(), checkBoxUseRegularExpression = new CheckBox(), checkBoxSearchPerWord = new CheckBox(), checkBoxDistinguishBigAndSmallString = new CheckBox(), checkBoxDate = new CheckBox(), checkBoxImportance = new CheckBox();
  public DateTimePicker dateTimePickerFromDate = new DateTimePicker(), dateTimePickerToDate = new DateTimePicker();
  public static SearchGroupForm CreateInstance(MainForm mainForm, Config config) { return new SearchGroupForm(); }
 }
}
