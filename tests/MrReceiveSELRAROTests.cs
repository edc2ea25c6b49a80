/*
 * Exercises the first and the repeat paper-record sign-in windows against the database. The
 * constructor clears rows left under the RF_ prefix, calls Ui.Login with the clerk's id and name,
 * and seeds three visits whose states decide each case. Dispose disposes the shown form before
 * clearing the rows again, so every test starts from the same data. Sign and Scan drive the two
 * windows the way a clerk typing and a barcode scanner do. The tests then check the messages
 * raised and the rows written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRCATALOGWS;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>病案首次签收 (frmMrReceiveSELRARO) and 再次签收 (frmMrReceiveSELRARO2), as the main window opens them.</summary>
    public class MrReceiveSELRAROTests : IDisposable
    {
        /// <summary>
        /// The window under test, kept so Dispose can release it even when an assertion fails
        /// midway.
        /// </summary>
        private Form form;

        public MrReceiveSELRAROTests()
        {
            // Cleanup also runs before seeding, so rows left by an aborted run cannot clash with
            // the inserts or skew the counts.
            Cleanup();
            Ui.Login("RF_U", "签收员");
            // RF_1: discharged yesterday and online; RF_2: signed in before; RF_3: no discharge date.
            DALUse.ExecuteSql("insert into pat_visit (patient_id, visit_id, admission_date_time, discharge_date_time, mr_back_date_time) values "
                + "('RF_1', 1, localtimestamp - interval '5 days', localtimestamp - interval '1 day', null),"
                + "('RF_2', 1, localtimestamp - interval '5 days', localtimestamp - interval '3 days', localtimestamp - interval '2 days'),"
                + "('RF_3', 1, localtimestamp - interval '5 days', null, null)");
            // Only RF_1 has an online record and an index row; a successful first sign-in is
            // expected to move the former and change the latter.
            DALUse.ExecuteSql("insert into mr_on_line (patient_id, visit_id, request_doctor_id, bed_label, bed_no) values ('RF_1', 1, 'DOC1', '5床', 5)");
            DALUse.ExecuteSql("insert into mr_index (patient_id, visit_id, mr_status) values ('RF_1', 1, 'O')");
        }

        public void Dispose()
        {
            if (form != null) Ui.Run(() => form.Dispose());
            Cleanup();
        }

        private static void Cleanup()
        {
            // The C# literal gives the SQL pattern RF\_%, where the backslash makes the underscore
            // literal, so only ids starting with "RF_" match and an id such as "RFX1" is left
            // alone.
            foreach (string table in new[] { "pat_visit", "mr_on_line", "mr_on_line_commit", "mr_index" })
                DALUse.ExecuteSql("delete from " + table + " where patient_id like 'RF\\_%'");
        }

        private void Open(Form receive)
        {
            form = receive;
            Ui.Run(() => form.Show());
        }

        private TextBox Box(string name) { return Ui.Get<TextBox>(form, name); }

        /// <summary>
        /// Fills the id and visit boxes and clicks 签收, answering each message with OK; an empty
        /// result means the sign-in raised no message.
        /// </summary>
        private List<string> Sign(string patientId, string visitId)
        {
            return Ui.Answer(() =>
            {
                Box("txtPatId").Text = patientId;
                Box("txtVisitId").Text = visitId;
                Ui.Get<Button>(form, "btnSign").PerformClick();
            }, DialogResult.OK);
        }

        /// <summary>A scanner types "ID-visit" and Enter.</summary>
        private List<string> Scan(string text)
        {
            return Ui.Answer(() =>
            {
                Box("txtPatId").Text = text;
                // Calls the window's KeyDown handler by name with Enter; the whole "ID-visit" text
                // sits in the id box, and the test expects Enter alone to sign that visit in.
                Ui.Call(form, "txtPatId_KeyDown", Box("txtPatId"), new KeyEventArgs(Keys.Enter));
            }, DialogResult.OK);
        }

        [Fact]
        public void FirstSignInWritesTheVisitAndMovesTheOnlineRecord()
        {
            Open(new frmMrReceiveSELRARO());
            // The operator box is expected to show the name given to Ui.Login.
            Assert.Equal("签收员", Box("txtOperator").Text);
            Ui.Run(() => Box("txtReturner").Text = "护士甲");
            Assert.Empty(Sign("RF_1", "1"));
            // A successful sign-in clears the id box for the next record.
            Assert.Equal("", Box("txtPatId").Text);
            // paper_mr_offset_days is 1 because RF_1 was discharged one day before the sign-in;
            // request_doctor_id and bed_no are expected to be copied from the mr_on_line row
            // seeded for RF_1.
            Assert.Equal(1, DALUse.GetCount("select count(*) from pat_visit where patient_id = 'RF_1' and mr_back_date_time is not null"
                + " and mr_back_man = '签收员' and paper_mr_returner = '护士甲' and paper_mr_offset_days = 1"
                + " and mr_doctor_part_status = 3 and mr_nurse_part_status = 3 and request_doctor_id = 'DOC1' and bed_no = 5"));
            // The online record is expected to be moved: gone from mr_on_line, present once in
            // mr_on_line_commit, and the index status turned from O to C.
            Assert.Equal(0, DALUse.GetCount("select count(*) from mr_on_line where patient_id = 'RF_1'"));
            Assert.Equal(1, DALUse.GetCount("select count(*) from mr_on_line_commit where patient_id = 'RF_1'"));
            Assert.Equal("C", DALUse.GetSingle("select mr_status from mr_index where patient_id = 'RF_1'"));
        }

        [Fact]
        public void FirstSignInRefusesWhatItCannotReceive()
        {
            Open(new frmMrReceiveSELRARO());
            // Each refusal is expected as exactly one message, in this order: a non-numeric visit,
            // RF_2 already signed in, RF_3 without a discharge date, and an empty id.
            Assert.Equal(new[] { "|住院次必须为数字！" }, Sign("RF_1", "一").ToArray());
            Assert.Equal(new[] { "|病案已经签收!" }, Sign("RF_2", "1").ToArray());
            Assert.Equal(new[] { "|没有出院日期不能接收,签收失败!" }, Sign("RF_3", "1").ToArray());
            Assert.Equal(new[] { "|病人ID不能为空,请填写病人ID,再签收！" }, Sign("", "1").ToArray());
            // None of the refused visits may have gained a sign-in time.
            Assert.Equal(0, DALUse.GetCount("select count(*) from pat_visit where patient_id in ('RF_1', 'RF_3') and mr_back_date_time is not null"));
        }

        [Fact]
        public void RepeatSignInRecordsTheSecondSignInOfASignedRecord()
        {
            Open(new frmMrReceiveSELRARO2());
            // RF_1 has no first sign-in, so the repeat window refuses it.
            Assert.Equal(new[] { "|病案尚未首次签收，不能再次签收!" }, Scan("RF_1-1").ToArray());
            Assert.Empty(Scan("RF_2-1"));
            Assert.Equal("", Box("txtVisitId").Text);
            // RF_2's first sign-in was two days ago, so a repeat stamped now must be later than
            // it.
            Assert.Equal(1, DALUse.GetCount("select count(*) from pat_visit where patient_id = 'RF_2' and mr_back_man1 = '签收员'"
                + " and mr_back_date_time1 > mr_back_date_time"));
            Assert.Equal(0, DALUse.GetCount("select count(*) from pat_visit where patient_id = 'RF_1' and mr_back_date_time1 is not null"));
        }
    }
}
