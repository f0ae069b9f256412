/*
 * Shows the program's help as fixed HTML text in a web browser control that fills the form, with a
 * menu command that closes it. The text is assigned once in the constructor, and any navigation
 * the browser starts is cancelled so the page stays as set.
 */
using System;
using System.Windows.Forms;

namespace wToneManager
{
    public partial class helpForm : Form
    {
        public helpForm()
        {
            InitializeComponent();
            // The string is verbatim, so doubled quotes become literal quote marks, and the br and
            // b tags are rendered as HTML by the browser control.
            wbMain.DocumentText = 
@"Данная программа предназначена для более удобного и гибкого назначения мелодий контактам по сравнению со штатыми средствами Windows Mobile. Мелодии можно назначать из любого места, включая карту памяти.<br/><br/>
Мелодия может быть выбрана как из стандартных мелодий, имеющихся в системе, так и из произвольного места (кнопка ""<b>...</b>""). Мелодии назначаются на основе списка правил, расположенных в порядке возрастания приоритета. Добавлять можно следующие правила:<br/>
<b>1) Мелодия для контакта.</b><br/>
Тут всё просто, мелодия будет назначена конкретному контакту из Pocket Outlook.<br/>
<b>2) Мелодия для группы.</b><br/>
Мелодия будет назначена контакту, если он входит в выбранную группу.<br/>
<b>3) Все известные.</b><br/>
Мелодия будет применена ко всем имеющимся в списке контактам. Имеет смысл ставить только первым в списке, поскольку оно затрёт мелодии у всех контактов.<br/>
<b>4) По умолчанию.</b><br/>
Мелодия будет выбрана в качестве основной в Windows Mobile. Эта мелодия будет звучать для всех контактов, у которых либо не задана мелодия, либо их нет в списке контактов.<br/>
<br/>
Пример: Добавляем два правила, первое в списке - группа ""Девушки"", мелодия - ringtone1, второе - контакт ""Лена"", мелодия - ringtone2. Если правило для группы стоит выше в списке, то сначала мелодия ringtone1 будет проставлена всем девушкам, а потом ringtone2 - конкретно Лене. Если же правило для Лены поставить выше, то она получит мелодию ringtone1, как и другие девушки.<br/><br/>
Следует помнить, что программа лишь изменяет мелодии существующих контактов, при добавлении нового контакта, возможно, придётся воспользоваться программой снова.";

            // Hooks the handler that cancels navigation, which keeps this text on screen.
            wbMain.Navigating += new WebBrowserNavigatingEventHandler(wbMain_Navigating);
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Cancelling every navigation means a click inside the page cannot replace the help text
        /// with another page.
        /// </summary>
        private void wbMain_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            e.Cancel = true;
        }
    }
}
