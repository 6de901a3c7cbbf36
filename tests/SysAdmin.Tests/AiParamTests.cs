/*
 * Tests the AI model and Coze parameter dialogs by filling their fields through FormDriver,
 * pressing OK from inside the modal loop, and reading the stored rows back through the
 * repositories. xUnit builds a new instance for every test, so the constructor runs each time: it
 * empties both tables and swaps MessageHelper's Show and Report for recorders. Dispose puts the
 * saved delegates back, so each test starts with no rows and sees only its own messages. When the
 * dialog refuses input it stays open, and the helpers turn that into a Cancel result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;

/// <summary>AI model and Coze parameters, added and edited through their dialogs, deleted as the main window does.</summary>
[Collection("db")]
public class AiParamTests : IDisposable
{
    /// <summary>
    /// The real delegates, captured when the instance is built, so that Dispose can restore them
    /// for the tests that run after this one.
    /// </summary>
    private readonly Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> show = MessageHelper.Show;
    private readonly Func<Form, int, string, string, DialogResult> report = MessageHelper.Report;
    /// <summary>
    /// Every message box shown during the test, stored as "show:text" or "error:number:text" so
    /// assertions can check both kind and content.
    /// </summary>
    private readonly List<string> messages = new List<string>();

    public AiParamTests()
    {
        TestDb.Connect();
        // Both tables are cleared so that counts such as Assert.Empty and Single depend only on
        // what the current test adds.
        TestDb.Exec("DELETE FROM es_ai_model_param");
        TestDb.Exec("DELETE FROM es_ai_coze_param");
        // The recorders return OK without opening a box, so no modal message can block the dialog
        // that is being driven.
        MessageHelper.Show = (text, title, buttons, icon) => { messages.Add("show:" + text); return DialogResult.OK; };
        MessageHelper.Report = (owner, number, text, title) => { messages.Add("error:" + number + ":" + text); return DialogResult.OK; };
    }

    public void Dispose()
    {
        MessageHelper.Show = show;
        MessageHelper.Report = report;
    }

    /// <summary>Fills ModelParamForm and clicks OK; a refused input is then cancelled.</summary>
    private static DialogResult EditModel(string id, string name, string model, string url, string key, bool? isDefault)
    {
        // The action given to WhenShown runs inside ShowFor's modal loop. The fields are filled
        // only after the form has loaded its own values.
        using (ModelParamForm form = new ModelParamForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                FormDriver.Field<Ocx11.MyCbo>(f, "cboName").Text = name;
                FormDriver.Field<MetroTextBox>(f, "txtModelName").Text = model;
                FormDriver.Field<MetroTextBox>(f, "txtBaseUrl").Text = url;
                FormDriver.Field<MetroTextBox>(f, "txtApiKey").Text = key;
                // When isDefault is null the checkbox keeps whatever state the form gave it.
                if (isDefault.HasValue) FormDriver.Field<MetroCheckBox>(f, "chkDefault").Checked = isDefault.Value;
                FormDriver.Click(f, "btnOk_Click");
                // If OK refused the input, DialogResult is still None and the form is still open.
                // Pressing Cancel lets ShowFor return Cancel instead of waiting forever.
                if (f.DialogResult == DialogResult.None) FormDriver.Click(f, "btnCancel_Click");
            });
            // The tests pass an empty id to add an entry and an existing id to edit that entry.
            return form.ShowFor(id);
        }
    }

    private static DialogResult EditCoze(string key, string name, string bot, string pat)
    {
        // Follows the same pattern as EditModel. The key passed to ShowEditor is a bot id, such as
        // "b1" to edit the entry whose bot id is b1.
        using (CozeParamDialog form = new CozeParamDialog())
        {
            FormDriver.WhenShown(form, f =>
            {
                FormDriver.Field<MetroTextBox>(f, "nameTextBox").Text = name;
                FormDriver.Field<MetroTextBox>(f, "botIdTextBox").Text = bot;
                FormDriver.Field<MetroTextBox>(f, "patTextBox").Text = pat;
                FormDriver.Click(f, "okButton_Click");
                if (f.DialogResult == DialogResult.None) FormDriver.Click(f, "cancelButton_Click");
            });
            return form.ShowEditor(key);
        }
    }

    /// <summary>
    /// Each call reads the stored list again, so every assertion sees what the dialogs last wrote.
    /// </summary>
    private static ESAiModelParams Models()
    {
        ESAiModelParamRepo repo = new ESAiModelParamRepo();
        repo.Connect(AppState.ConnectionState);
        return repo.GetList(false);
    }

    [Fact]
    public void ModelParamAddedEditedDeletedAndOneDefault()
    {
        // The first entry becomes the default even unticked; a second one ticked takes the default over.
        Assert.Equal(DialogResult.OK, EditModel("", "A", "m-a", "http://a", "ka", false));
        // B is added with the box ticked, so the test expects B to take the default from A.
        Assert.Equal(DialogResult.OK, EditModel("", "B", "m-b", "http://b", "kb", true));
        ESAiModelParam a = Models().Single(p => p.name == "A"), b = Models().Single(p => p.name == "B");
        Assert.False(a.is_default);
        Assert.True(b.is_default);

        // Editing A with the box ticked moves the default back to A, and the fields are replaced
        // in place.
        Assert.Equal(DialogResult.OK, EditModel(a.id, "A2", "m-a2", "http://a2", "ka2", true));
        ESAiModelParams list = Models();
        // The count stays at 2, so an edit is expected to update the existing row rather than add
        // a new one.
        Assert.Equal(2, list.Count);
        ESAiModelParam a2 = list.Single(p => p.id == a.id);
        Assert.Equal(new[] { "A2", "m-a2", "http://a2", "ka2" }, new[] { a2.name, a2.model_name, a2.base_url, a2.api_key });
        // Exactly one row is marked default, and it is A.
        Assert.Equal(new[] { a.id }, list.Where(p => p.is_default).Select(p => p.id));

        ESAiModelParamRepo repo = new ESAiModelParamRepo();
        repo.Connect(AppState.ConnectionState);
        // Delete reports success as a bool. ErrDescription becomes the assertion's message if it
        // fails.
        Assert.True(repo.Delete(b.id), repo.ErrDescription);
        Assert.Equal(new[] { a.id }, Models().Select(p => p.id));
        Assert.Empty(messages);
    }

    [Fact]
    public void ModelParamWithoutKeyRefused()
    {
        // An empty API key is refused with one Show message, and nothing is stored.
        Assert.Equal(DialogResult.Cancel, EditModel("", "A", "m-a", "http://a", "", true));
        Assert.Single(messages, m => m.StartsWith("show:"));
        Assert.Empty(Models());
    }

    [Fact]
    public void CozeParamAddedEditedAndDeleted()
    {
        Assert.Equal(DialogResult.OK, EditCoze("", "bot one", "b1", "pat1"));
        // The edit changes the bot id itself, from b1 to b1x, and the name contains an apostrophe.
        // Single() confirms the row was replaced and not duplicated.
        Assert.Equal(DialogResult.OK, EditCoze("b1", "bot one'", "b1x", "pat2"));
        ESAiCozeParamRepo repo = new ESAiCozeParamRepo();
        repo.Connect(AppState.ConnectionState);
        ESAiCozeParam p = repo.GetList().Single();
        Assert.Equal(new[] { "bot one'", "b1x", "pat2" }, new[] { p.name, p.bot_id, p.pat });
        // Deletion is keyed by the new bot id.
        Assert.True(repo.Delete("b1x"), repo.ErrDescription);
        Assert.Empty(repo.GetList());
        Assert.Empty(messages);
    }

    [Fact]
    public void CozeParamWithoutPatOrWithATakenBotIdRefused()
    {
        // An empty PAT is refused through Show before anything reaches the database.
        Assert.Equal(DialogResult.Cancel, EditCoze("", "bot", "b1", ""));
        Assert.Single(messages, m => m.StartsWith("show:"));
        Assert.Equal(DialogResult.OK, EditCoze("", "bot", "b1", "pat"));
        // A second entry that reuses bot id b1 is expected to fail through Report with error 1062,
        // MySQL's duplicate-key number, and the dialog returns Cancel.
        Assert.Equal(DialogResult.Cancel, EditCoze("", "other", "b1", "pat"));
        Assert.Single(messages, m => m.StartsWith("error:1062"));
    }
}
