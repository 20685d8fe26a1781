/*
 * Builds a text file of tagged contact fields from a message header's contact data and shows it in
 * the form's webContact browser control. SaveAsOPFContact checks a fixed sequence of fields. For
 * each field that is present, it wraps the value in an element named after the field with a
 * type="array" attribute, passes the whole element through Decoder.FormatOpfTag, and appends it as
 * its own line to a StringBuilder. The six email and IM address fields are first run through
 * Decoder.Decoding and are dropped when that gives no text, while every other field is written as
 * its value stands. The collected text is then written to contact.Xml under the form's tempPath,
 * and only after the writer is closed is that file loaded into webContact.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Xml;
using MRG.Controls.UI;
using MarkupConverter;
using System.Management;
using System.Xml.Serialization;

namespace GardeLin
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes the header whose contactInfoData supplies every value. The header itself is
        /// dereferenced without a check, so callers must pass a non-null one. The method returns
        /// nothing: its results are the file on disk and the page shown in webContact. When
        /// contactInfoData is null the whole body is skipped, so no file is written and webContact
        /// keeps whatever page it showed before.
        /// </summary>
        private void SaveAsOPFContact(clsMessageHeader clsMessageHeader)
        {
            // Every field below is read from this one object, so the output reflects its state at
            // the moment of the call.
            ContactInfoData objCont = clsMessageHeader.contactInfoData;
            // Holds one line per emitted element, in the same order as the checks below. A field
            // that is skipped leaves no blank line or placeholder behind.
            StringBuilder stbContact = new StringBuilder();
            // Scratch string reused by every block. Each block starts by assigning it with =
            // rather than +=, so an opening tag left over from a skipped address block never leaks
            // into the next element.
            string str = "";
            // The file write and the browser update also sit inside this check, so a null
            // contactInfoData produces no side effects at all.
            if (objCont != null)
            {
                // The address fields pass two tests: the raw property must be non-null, and its
                // decoded form must be neither null nor empty. Only when both hold is an element
                // written.
                if (objCont.OPFContactCopyDefaultEmailAddress != null)
                {
                    // The opening tag is assigned before the decoded-value test. When that test
                    // fails, this string is simply overwritten by the next block and nothing is
                    // appended.
                    str = "<OPFContactCopyDefaultEmailAddress type=\"array\">";
                    // Decoder.Decoding is called once here for the test and again on the next line
                    // for the content. The emitted text is therefore whatever the second call
                    // returns.
                    if (!string.IsNullOrEmpty(Decoder.Decoding(objCont.OPFContactCopyDefaultEmailAddress)))
                    {
                        str += Decoder.Decoding(objCont.OPFContactCopyDefaultEmailAddress);
                        str += "</OPFContactCopyDefaultEmailAddress>";
                        // The finished element, not just the value, is handed to
                        // Decoder.FormatOpfTag, and its return value replaces str. Any change it
                        // makes can therefore touch the tags as well as the content.
                        str = Decoder.FormatOpfTag(str);
                        stbContact.Append(str);
                        // AppendLine adds Environment.NewLine, which puts each element on its own
                        // line in the output file.
                        stbContact.AppendLine();
                    }
                }
                // The default IM address follows the same decoded-and-nonempty rule as the default
                // email address, so it only appears when decoding it yields some text.
                if (objCont.OPFContactCopyDefaultIMAddress != null)
                {
                    str = "<OPFContactCopyDefaultIMAddress type=\"array\">";
                    if (!string.IsNullOrEmpty(Decoder.Decoding(objCont.OPFContactCopyDefaultIMAddress)))
                    {
                        str += Decoder.Decoding(objCont.OPFContactCopyDefaultIMAddress);
                        str += "</OPFContactCopyDefaultIMAddress>";
                        str = Decoder.FormatOpfTag(str);
                        stbContact.Append(str);
                        stbContact.AppendLine();
                    }
                }
                // The three email list fields (the unnumbered one and those ending in 1 and 2) are
                // handled independently. Any subset of them may appear, always in this order.
                if (objCont.OPFContactCopyEmailAddressList != null)
                {
                    str = "<OPFContactCopyEmailAddressList type=\"array\">";
                    if (!string.IsNullOrEmpty(Decoder.Decoding(objCont.OPFContactCopyEmailAddressList)))
                    {
                        str += Decoder.Decoding(objCont.OPFContactCopyEmailAddressList);
                        str += "</OPFContactCopyEmailAddressList>";
                        str = Decoder.FormatOpfTag(str);
                        stbContact.Append(str);
                        stbContact.AppendLine();
                    }
                }
                // The element name here carries the trailing 1 in both the opening and the closing
                // literal, matching the property name.
                if (objCont.OPFContactCopyEmailAddressList1 != null)
                {
                    str = "<OPFContactCopyEmailAddressList1 type=\"array\">";
                    if (!string.IsNullOrEmpty(Decoder.Decoding(objCont.OPFContactCopyEmailAddressList1)))
                    {
                        str += Decoder.Decoding(objCont.OPFContactCopyEmailAddressList1);
                        str += "</OPFContactCopyEmailAddressList1>";
                        str = Decoder.FormatOpfTag(str);
                        stbContact.Append(str);
                        stbContact.AppendLine();
                    }
                }
                if (objCont.OPFContactCopyEmailAddressList2 != null)
                {
                    str = "<OPFContactCopyEmailAddressList2 type=\"array\">";
                    if (!string.IsNullOrEmpty(Decoder.Decoding(objCont.OPFContactCopyEmailAddressList2)))
                    {
                        str += Decoder.Decoding(objCont.OPFContactCopyEmailAddressList2);
                        str += "</OPFContactCopyEmailAddressList2>";
                        str = Decoder.FormatOpfTag(str);
                        stbContact.Append(str);
                        stbContact.AppendLine();
                    }
                }
                // This is the last of the six fields that go through Decoding. From the next block
                // on, values are appended without decoding and without an emptiness test.
                if (objCont.OPFContactCopyIMAddressList != null)
                {
                    str = "<OPFContactCopyIMAddressList type=\"array\">";
                    if (!string.IsNullOrEmpty(Decoder.Decoding(objCont.OPFContactCopyIMAddressList)))
                    {
                        // As with the other address fields, the content is the decoded text, not
                        // the raw property value.
                        str += Decoder.Decoding(objCont.OPFContactCopyIMAddressList);
                        str += "</OPFContactCopyIMAddressList>";
                        str = Decoder.FormatOpfTag(str);
                        stbContact.Append(str);
                        stbContact.AppendLine();
                    }
                }
                // From here on the only filter is a null check. An empty string still produces an
                // element with no content, for example <OPFContactCopyDueDateTime
                // type="array"></OPFContactCopyDueDateTime> before FormatOpfTag sees it.
                if (objCont.OPFContactCopyDueDateTime != null)
                {
                    str = "<OPFContactCopyDueDateTime type=\"array\">";
                    // String concatenation inserts the value's text exactly as held. This method
                    // does no decoding or conversion on it.
                    str += objCont.OPFContactCopyDueDateTime;
                    str += "</OPFContactCopyDueDateTime>";
                    // The same FormatOpfTag step used for the address fields is applied here to
                    // the undecoded element.
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // When both start and due dates are set, the due date line comes first, because
                // output order always follows block order.
                if (objCont.OPFContactCopyStartDateTime != null)
                {
                    str = "<OPFContactCopyStartDateTime type=\"array\">";
                    str += objCont.OPFContactCopyStartDateTime;
                    str += "</OPFContactCopyStartDateTime>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Anniversary, and later Birthday and ModDate, are written as their stored text.
                // Any date formatting in the file therefore comes from how ContactInfoData holds
                // them, not from this method.
                if (objCont.OPFContactCopyAnniversary != null)
                {
                    str = "<OPFContactCopyAnniversary type=\"array\">";
                    str += objCont.OPFContactCopyAnniversary;
                    str += "</OPFContactCopyAnniversary>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Worked example: an assistant phone value of 555-0100 first becomes
                // <OPFContactCopyAssistantPhone
                // type="array">555-0100</OPFContactCopyAssistantPhone>, and that full string is
                // what FormatOpfTag receives.
                if (objCont.OPFContactCopyAssistantPhone != null)
                {
                    str = "<OPFContactCopyAssistantPhone type=\"array\">";
                    str += objCont.OPFContactCopyAssistantPhone;
                    str += "</OPFContactCopyAssistantPhone>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyAstrologySign != null)
                {
                    str = "<OPFContactCopyAstrologySign type=\"array\">";
                    str += objCont.OPFContactCopyAstrologySign;
                    str += "</OPFContactCopyAstrologySign>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Each element name is written twice, once in the opening literal and once in the
                // closing literal. When adding or renaming a field, both literals and the property
                // reference must change together, or the closing tag will not match the opening
                // one.
                if (objCont.OPFContactCopyBloodType != null)
                {
                    str = "<OPFContactCopyBloodType type=\"array\">";
                    str += objCont.OPFContactCopyBloodType;
                    str += "</OPFContactCopyBloodType>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // The business fields are not contiguous. Fax, home page and second phone come
                // here, while city, company, phone and the remaining business fields follow after
                // Age and Birthday.
                if (objCont.OPFContactCopyBusinessFax != null)
                {
                    str = "<OPFContactCopyBusinessFax type=\"array\">";
                    str += objCont.OPFContactCopyBusinessFax;
                    str += "</OPFContactCopyBusinessFax>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyBusinessHomePage != null)
                {
                    str = "<OPFContactCopyBusinessHomePage type=\"array\">";
                    str += objCont.OPFContactCopyBusinessHomePage;
                    str += "</OPFContactCopyBusinessHomePage>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyBusinessPhone2 != null)
                {
                    str = "<OPFContactCopyBusinessPhone2 type=\"array\">";
                    str += objCont.OPFContactCopyBusinessPhone2;
                    str += "</OPFContactCopyBusinessPhone2>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // If this property is not a string, the += concatenation still turns it into text
                // through its ToString. The element content is whatever that produces.
                if (objCont.OPFContactCopyAge != null)
                {
                    str = "<OPFContactCopyAge type=\"array\">";
                    str += objCont.OPFContactCopyAge;
                    str += "</OPFContactCopyAge>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Worked example: a birthday held as the text 1990-04-12 is emitted unchanged
                // between the OPFContactCopyBirthday tags.
                if (objCont.OPFContactCopyBirthday != null)
                {
                    str = "<OPFContactCopyBirthday type=\"array\">";
                    str += objCont.OPFContactCopyBirthday;
                    str += "</OPFContactCopyBirthday>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // The business address parts (city, country, state, street address, zip) appear in
                // this order, interleaved with company, phone, cell phone, department, office and
                // title.
                if (objCont.OPFContactCopyBusinessCity != null)
                {
                    str = "<OPFContactCopyBusinessCity type=\"array\">";
                    str += objCont.OPFContactCopyBusinessCity;
                    str += "</OPFContactCopyBusinessCity>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyBusinessCompany != null)
                {
                    str = "<OPFContactCopyBusinessCompany type=\"array\">";
                    str += objCont.OPFContactCopyBusinessCompany;
                    str += "</OPFContactCopyBusinessCompany>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyBusinessPhone != null)
                {
                    str = "<OPFContactCopyBusinessPhone type=\"array\">";
                    str += objCont.OPFContactCopyBusinessPhone;
                    str += "</OPFContactCopyBusinessPhone>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // The cell phone sits among the business fields. Moving blocks changes only the
                // line order in the file, since no block reads anything another block sets except
                // the shared scratch string, which each block reassigns.
                if (objCont.OPFContactCopyCellPhone != null)
                {
                    str = "<OPFContactCopyCellPhone type=\"array\">";
                    str += objCont.OPFContactCopyCellPhone;
                    str += "</OPFContactCopyCellPhone>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyBusinessCountry != null)
                {
                    str = "<OPFContactCopyBusinessCountry type=\"array\">";
                    str += objCont.OPFContactCopyBusinessCountry;
                    str += "</OPFContactCopyBusinessCountry>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyBusinessDepartment != null)
                {
                    str = "<OPFContactCopyBusinessDepartment type=\"array\">";
                    str += objCont.OPFContactCopyBusinessDepartment;
                    str += "</OPFContactCopyBusinessDepartment>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyBusinessOffice != null)
                {
                    str = "<OPFContactCopyBusinessOffice type=\"array\">";
                    str += objCont.OPFContactCopyBusinessOffice;
                    str += "</OPFContactCopyBusinessOffice>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyBusinessState != null)
                {
                    str = "<OPFContactCopyBusinessState type=\"array\">";
                    str += objCont.OPFContactCopyBusinessState;
                    str += "</OPFContactCopyBusinessState>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // A street address may contain line breaks of its own. This method copies them
                // unchanged, so unless FormatOpfTag alters them, one element can span more than
                // one line of the file.
                if (objCont.OPFContactCopyBusinessStreetAddress != null)
                {
                    str = "<OPFContactCopyBusinessStreetAddress type=\"array\">";
                    str += objCont.OPFContactCopyBusinessStreetAddress;
                    str += "</OPFContactCopyBusinessStreetAddress>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // The business title is a separate element from the personal title written near
                // the end. Both may appear for the same contact.
                if (objCont.OPFContactCopyBusinessTitle != null)
                {
                    str = "<OPFContactCopyBusinessTitle type=\"array\">";
                    str += objCont.OPFContactCopyBusinessTitle;
                    str += "</OPFContactCopyBusinessTitle>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyBusinessZip != null)
                {
                    str = "<OPFContactCopyBusinessZip type=\"array\">";
                    str += objCont.OPFContactCopyBusinessZip;
                    str += "</OPFContactCopyBusinessZip>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Display, first and last names are three separate elements. No combined name is
                // built here, so a missing display name yields no display name element even when
                // first and last names exist.
                if (objCont.OPFContactCopyDisplayName != null)
                {
                    str = "<OPFContactCopyDisplayName type=\"array\">";
                    str += objCont.OPFContactCopyDisplayName;
                    str += "</OPFContactCopyDisplayName>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyFirstName != null)
                {
                    str = "<OPFContactCopyFirstName type=\"array\">";
                    str += objCont.OPFContactCopyFirstName;
                    str += "</OPFContactCopyFirstName>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyLastName != null)
                {
                    str = "<OPFContactCopyLastName type=\"array\">";
                    str += objCont.OPFContactCopyLastName;
                    str += "</OPFContactCopyLastName>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // The modification date is copied as stored, like the other date fields.
                if (objCont.OPFContactCopyModDate != null)
                {
                    str = "<OPFContactCopyModDate type=\"array\">";
                    str += objCont.OPFContactCopyModDate;
                    str += "</OPFContactCopyModDate>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Notes and NotesPlain are both written when both are present, each as its own
                // element. Whatever characters a notes value holds are placed between the tags as
                // they stand.
                if (objCont.OPFContactCopyNotes != null)
                {
                    str = "<OPFContactCopyNotes type=\"array\">";
                    str += objCont.OPFContactCopyNotes;
                    str += "</OPFContactCopyNotes>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyNotesPlain != null)
                {
                    str = "<OPFContactCopyNotesPlain type=\"array\">";
                    str += objCont.OPFContactCopyNotesPlain;
                    str += "</OPFContactCopyNotesPlain>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // This field and the type field use the OPFContact prefix without Copy, as do the
                // CustomData5 to CustomData8 and MainPhone blocks later. Each tag literal follows
                // its property name exactly.
                if (objCont.OPFContactGetFlagStatus != null)
                {
                    str = "<OPFContactGetFlagStatus type=\"array\">";
                    str += objCont.OPFContactGetFlagStatus;
                    str += "</OPFContactGetFlagStatus>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactType != null)
                {
                    str = "<OPFContactType type=\"array\">";
                    str += objCont.OPFContactType;
                    str += "</OPFContactType>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // The home address parts are written as city, country, state, street, zip. Readers
                // of the file should locate them by tag name rather than by position, since absent
                // parts leave no placeholder.
                if (objCont.OPFContactCopyHomeCity != null)
                {
                    str = "<OPFContactCopyHomeCity type=\"array\">";
                    str += objCont.OPFContactCopyHomeCity;
                    str += "</OPFContactCopyHomeCity>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyHomeCountry != null)
                {
                    str = "<OPFContactCopyHomeCountry type=\"array\">";
                    str += objCont.OPFContactCopyHomeCountry;
                    str += "</OPFContactCopyHomeCountry>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyHomeState != null)
                {
                    str = "<OPFContactCopyHomeState type=\"array\">";
                    str += objCont.OPFContactCopyHomeState;
                    str += "</OPFContactCopyHomeState>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyHomeStreetAddress != null)
                {
                    str = "<OPFContactCopyHomeStreetAddress type=\"array\">";
                    str += objCont.OPFContactCopyHomeStreetAddress;
                    str += "</OPFContactCopyHomeStreetAddress>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyHomeZip != null)
                {
                    str = "<OPFContactCopyHomeZip type=\"array\">";
                    str += objCont.OPFContactCopyHomeZip;
                    str += "</OPFContactCopyHomeZip>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Children is emitted as a single element holding the property's whole text. It is
                // not split into one element per entry.
                if (objCont.OPFContactCopyChildren != null)
                {
                    str = "<OPFContactCopyChildren type=\"array\">";
                    str += objCont.OPFContactCopyChildren;
                    str += "</OPFContactCopyChildren>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Custom1Data to Custom5Data use the OPFContactCopy prefix, while the later
                // CustomData5 to CustomData8 do not. A contact can therefore carry both
                // OPFContactCopyCustom5Data and OPFContactCustomData5 as distinct elements.
                if (objCont.OPFContactCopyCustom1Data != null)
                {
                    str = "<OPFContactCopyCustom1Data type=\"array\">";
                    str += objCont.OPFContactCopyCustom1Data;
                    str += "</OPFContactCopyCustom1Data>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyCustom2Data != null)
                {
                    str = "<OPFContactCopyCustom2Data type=\"array\">";
                    str += objCont.OPFContactCopyCustom2Data;
                    str += "</OPFContactCopyCustom2Data>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyCustom3Data != null)
                {
                    str = "<OPFContactCopyCustom3Data type=\"array\">";
                    str += objCont.OPFContactCopyCustom3Data;
                    str += "</OPFContactCopyCustom3Data>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyCustom4Data != null)
                {
                    str = "<OPFContactCopyCustom4Data type=\"array\">";
                    str += objCont.OPFContactCopyCustom4Data;
                    str += "</OPFContactCopyCustom4Data>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyCustom5Data != null)
                {
                    str = "<OPFContactCopyCustom5Data type=\"array\">";
                    str += objCont.OPFContactCopyCustom5Data;
                    str += "</OPFContactCopyCustom5Data>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Three custom dates and then four custom phones follow, each an independent
                // optional element.
                if (objCont.OPFContactCopyCustomDate1 != null)
                {
                    str = "<OPFContactCopyCustomDate1 type=\"array\">";
                    str += objCont.OPFContactCopyCustomDate1;
                    str += "</OPFContactCopyCustomDate1>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyCustomDate2 != null)
                {
                    str = "<OPFContactCopyCustomDate2 type=\"array\">";
                    str += objCont.OPFContactCopyCustomDate2;
                    str += "</OPFContactCopyCustomDate2>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyCustomDate3 != null)
                {
                    str = "<OPFContactCopyCustomDate3 type=\"array\">";
                    str += objCont.OPFContactCopyCustomDate3;
                    str += "</OPFContactCopyCustomDate3>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyCustomPhone1 != null)
                {
                    str = "<OPFContactCopyCustomPhone1 type=\"array\">";
                    str += objCont.OPFContactCopyCustomPhone1;
                    str += "</OPFContactCopyCustomPhone1>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyCustomPhone2 != null)
                {
                    str = "<OPFContactCopyCustomPhone2 type=\"array\">";
                    str += objCont.OPFContactCopyCustomPhone2;
                    str += "</OPFContactCopyCustomPhone2>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyCustomPhone3 != null)
                {
                    str = "<OPFContactCopyCustomPhone3 type=\"array\">";
                    str += objCont.OPFContactCopyCustomPhone3;
                    str += "</OPFContactCopyCustomPhone3>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyCustomPhone4 != null)
                {
                    str = "<OPFContactCopyCustomPhone4 type=\"array\">";
                    str += objCont.OPFContactCopyCustomPhone4;
                    str += "</OPFContactCopyCustomPhone4>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // The furigana children's names get their own element, separate from the Children
                // element written earlier.
                if (objCont.OPFContactCopyFuriganaChildrensNames != null)
                {
                    str = "<OPFContactCopyFuriganaChildrensNames type=\"array\">";
                    str += objCont.OPFContactCopyFuriganaChildrensNames;
                    str += "</OPFContactCopyFuriganaChildrensNames>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Home fax, home phone and the second home phone are written here, after the
                // custom phones and apart from the home address block above.
                if (objCont.OPFContactCopyHomeFax != null)
                {
                    str = "<OPFContactCopyHomeFax type=\"array\">";
                    str += objCont.OPFContactCopyHomeFax;
                    str += "</OPFContactCopyHomeFax>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyHomePhone != null)
                {
                    str = "<OPFContactCopyHomePhone type=\"array\">";
                    str += objCont.OPFContactCopyHomePhone;
                    str += "</OPFContactCopyHomePhone>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyHomePhone2 != null)
                {
                    str = "<OPFContactCopyHomePhone2 type=\"array\">";
                    str += objCont.OPFContactCopyHomePhone2;
                    str += "</OPFContactCopyHomePhone2>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyHomeWebPage != null)
                {
                    str = "<OPFContactCopyHomeWebPage type=\"array\">";
                    str += objCont.OPFContactCopyHomeWebPage;
                    str += "</OPFContactCopyHomeWebPage>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Interests is a single free-text element, copied like the other undecoded fields.
                if (objCont.OPFContactCopyInterests != null)
                {
                    str = "<OPFContactCopyInterests type=\"array\">";
                    str += objCont.OPFContactCopyInterests;
                    str += "</OPFContactCopyInterests>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Middle name and nickname come after interests, well away from first and last
                // name. The name parts are therefore scattered through the output.
                if (objCont.OPFContactCopyMiddleName != null)
                {
                    str = "<OPFContactCopyMiddleName type=\"array\">";
                    str += objCont.OPFContactCopyMiddleName;
                    str += "</OPFContactCopyMiddleName>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyNickName != null)
                {
                    str = "<OPFContactCopyNickName type=\"array\">";
                    str += objCont.OPFContactCopyNickName;
                    str += "</OPFContactCopyNickName>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // The other-address block mirrors the home address block, except that fax and
                // phone sit between country and state.
                if (objCont.OPFContactCopyOtherCity != null)
                {
                    str = "<OPFContactCopyOtherCity type=\"array\">";
                    str += objCont.OPFContactCopyOtherCity;
                    str += "</OPFContactCopyOtherCity>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyOtherCountry != null)
                {
                    str = "<OPFContactCopyOtherCountry type=\"array\">";
                    str += objCont.OPFContactCopyOtherCountry;
                    str += "</OPFContactCopyOtherCountry>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyOtherFax != null)
                {
                    str = "<OPFContactCopyOtherFax type=\"array\">";
                    str += objCont.OPFContactCopyOtherFax;
                    str += "</OPFContactCopyOtherFax>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyOtherPhone != null)
                {
                    str = "<OPFContactCopyOtherPhone type=\"array\">";
                    str += objCont.OPFContactCopyOtherPhone;
                    str += "</OPFContactCopyOtherPhone>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyOtherState != null)
                {
                    str = "<OPFContactCopyOtherState type=\"array\">";
                    str += objCont.OPFContactCopyOtherState;
                    str += "</OPFContactCopyOtherState>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyOtherStreetAddress != null)
                {
                    str = "<OPFContactCopyOtherStreetAddress type=\"array\">";
                    str += objCont.OPFContactCopyOtherStreetAddress;
                    str += "</OPFContactCopyOtherStreetAddress>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Worked example: an other zip of 10001 yields <OPFContactCopyOtherZip
                // type="array">10001</OPFContactCopyOtherZip> before formatting.
                if (objCont.OPFContactCopyOtherZip != null)
                {
                    str = "<OPFContactCopyOtherZip type=\"array\">";
                    str += objCont.OPFContactCopyOtherZip;
                    str += "</OPFContactCopyOtherZip>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // Pager and radio phone are the last two phone-type fields before the name suffix
                // and spouse blocks.
                if (objCont.OPFContactCopyPager != null)
                {
                    str = "<OPFContactCopyPager type=\"array\">";
                    str += objCont.OPFContactCopyPager;
                    str += "</OPFContactCopyPager>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopyRadioPhone != null)
                {
                    str = "<OPFContactCopyRadioPhone type=\"array\">";
                    str += objCont.OPFContactCopyRadioPhone;
                    str += "</OPFContactCopyRadioPhone>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // The suffix is read from the property named SetNameSuffix and emitted under that
                // exact name.
                if (objCont.OPFContactCopySetNameSuffix != null)
                {
                    str = "<OPFContactCopySetNameSuffix type=\"array\">";
                    str += objCont.OPFContactCopySetNameSuffix;
                    str += "</OPFContactCopySetNameSuffix>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCopySpousesName != null)
                {
                    str = "<OPFContactCopySpousesName type=\"array\">";
                    str += objCont.OPFContactCopySpousesName;
                    str += "</OPFContactCopySpousesName>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // This personal title is distinct from the BusinessTitle written earlier.
                if (objCont.OPFContactCopyTitle != null)
                {
                    str = "<OPFContactCopyTitle type=\"array\">";
                    str += objCont.OPFContactCopyTitle;
                    str += "</OPFContactCopyTitle>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // CustomData5 through CustomData8 complete the custom data set. Together with
                // Custom1Data to Custom5Data above, up to nine custom data elements can be
                // written.
                if (objCont.OPFContactCustomData5 != null)
                {
                    str = "<OPFContactCustomData5 type=\"array\">";
                    str += objCont.OPFContactCustomData5;
                    str += "</OPFContactCustomData5>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCustomData6 != null)
                {
                    str = "<OPFContactCustomData6 type=\"array\">";
                    str += objCont.OPFContactCustomData6;
                    str += "</OPFContactCustomData6>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCustomData7 != null)
                {
                    str = "<OPFContactCustomData7 type=\"array\">";
                    str += objCont.OPFContactCustomData7;
                    str += "</OPFContactCustomData7>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                if (objCont.OPFContactCustomData8 != null)
                {
                    str = "<OPFContactCustomData8 type=\"array\">";
                    str += objCont.OPFContactCustomData8;
                    str += "</OPFContactCustomData8>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // MainPhone is the last field checked, so when it is present it is always the
                // final element in the file.
                if (objCont.OPFContactMainPhone != null)
                {
                    str = "<OPFContactMainPhone type=\"array\">";
                    str += objCont.OPFContactMainPhone;
                    str += "</OPFContactMainPhone>";
                    str = Decoder.FormatOpfTag(str);
                    stbContact.Append(str);
                    stbContact.AppendLine();
                }
                // The path is joined with a literal backslash, so tempPath is expected to have no
                // trailing separator. Because the file name is fixed, each call replaces the
                // previous contact's file.
                string strFilePath = tempPath + @"\contact.Xml";
                // This StreamWriter constructor creates the file, or truncates an existing one,
                // and writes UTF-8. The using block disposes it, which flushes the text to disk
                // before the existence check and the browser load below read the file.
                using (StreamWriter swContactWriter = new StreamWriter(strFilePath))
                {
                    // The document is built into a single string once here. When no field is
                    // present it is an empty string, and an empty file is still created.
                    string strContactXml = stbContact.ToString();
                    swContactWriter.Write(strContactXml);
                }
                // This check guards the Uri assignment. The write above either completes or
                // throws, so the file is normally present here; if it is not, the browser keeps
                // its current page.
                if (File.Exists(strFilePath))
                {
                    // Constructing a Uri from an absolute local path produces a file URI, so the
                    // control navigates to the file just written. A relative tempPath would make
                    // the Uri constructor throw UriFormatException.
                    webContact.Url = new Uri(strFilePath);
                }
            }
        }
    }
}
