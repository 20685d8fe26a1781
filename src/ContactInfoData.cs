/*
 * Holds one contact's details as a flat set of settable values: six lists of OLMEmailAddress, with
 * every other value a string. Each public property reads and writes exactly one private backing
 * field. There is no validation, conversion, defaulting or cross-field logic, so the object only
 * carries data from whatever fills it to whatever reads it. The parameterless constructor sets
 * nothing, so every property yields null until a caller assigns it, and assignments may come in
 * any order. Related values such as name parts and display name, or age and birthday, are stored
 * independently and are never kept consistent with each other.
 */
using System.Collections.Generic;

namespace GardeLin
{
    /// <summary>
    /// No equality members are declared, so two instances with identical values still compare by
    /// reference. No property takes a lock, so a shared instance simply returns whichever
    /// assignment ran last. Because values are only stored and returned, any format rule for
    /// phones, addresses or dates lives in the code that fills or reads the object.
    /// </summary>
    public class ContactInfoData
    {
        //CopyDefaultEmailAddress
        private List<OLMEmailAddress> OPFContactCopyDefaultEmailAddress_;

        //CopyDefaultIMAddress
        private List<OLMEmailAddress> OPFContactCopyDefaultIMAddress_;

        //CopyEmailAddressList
        private List<OLMEmailAddress> OPFContactCopyEmailAddressList_;

        //CopyEmailAddressList1
        private List<OLMEmailAddress> OPFContactCopyEmailAddressList1_;

        //CopyEmailAddressList2
        private List<OLMEmailAddress> OPFContactCopyEmailAddressList2_;

        //CopyIMAddressList
        private List<OLMEmailAddress> OPFContactCopyIMAddressList_;

        //CopyDueDateTime
        private string OPFContactCopyDueDateTime_;

        //CopyStartDateTime
        private string OPFContactCopyStartDateTime_;

        //CopyAnniversary
        private string OPFContactCopyAnniversary_;

        //CopyAssistantPhone
        private string OPFContactCopyAssistantPhone_;

        //CopyAstrologySign
        private string OPFContactCopyAstrologySign_;

        //CopyBloodType
        private string OPFContactCopyBloodType_;

        //CopyBusinessFax
        private string OPFContactCopyBusinessFax_;

        //CopyBusinessHomePage
        private string OPFContactCopyBusinessHomePage_;

        //CopyBusinessPhone2
        private string OPFContactCopyBusinessPhone2_;

        //CanDelete
        private string OPFContactCanDelete_;

        //CanEdit
        private string OPFContactCanEdit_;

        //CopyAge
        private string OPFContactCopyAge_;

        //CopyBirthday
        private string OPFContactCopyBirthday_;

        //CopyBusinessCity
        private string OPFContactCopyBusinessCity_;

        //CopyBusinessCompany
        private string OPFContactCopyBusinessCompany_;

        //CopyBusinessPhone
        private string OPFContactCopyBusinessPhone_;

        //CopyCellPhone
        private string OPFContactCopyCellPhone_;

        //CopyBusinessCountry
        private string OPFContactCopyBusinessCountry_;

        //CopyBusinessDepartment
        private string OPFContactCopyBusinessDepartment_;

        //CopyBusinessOffice
        private string OPFContactCopyBusinessOffice_;

        //CopyBusinessState
        private string OPFContactCopyBusinessState_;

        //CopyBusinessStreetAddress
        private string OPFContactCopyBusinessStreetAddress_;

        //CopyBusinessTitle
        private string OPFContactCopyBusinessTitle_;

        //CopyBusinessZip
        private string OPFContactCopyBusinessZip_;

        //CopyContactImage
        private string OPFContactCopyContactImage_;

        //CopyDisplayName
        private string OPFContactCopyDisplayName_;

        //CopyFirstName
        private string OPFContactCopyFirstName_;

        //CopyLastName
        private string OPFContactCopyLastName_;

        //CopyModDate
        private string OPFContactCopyModDate_;

        //CopyNotes
        private string OPFContactCopyNotes_;

        //CopyNotesPlain
        private string OPFContactCopyNotesPlain_;

        //GetFlagStatus
        private string OPFContactGetFlagStatus_;

        //IsJapaneseContact
        private string OPFContactIsJapaneseContact_;

        //OPFContactType
        private string OPFContactType_;

        //CopyHomeCity
        private string OPFContactCopyHomeCity_;

        //CopyHomeCountry
        private string OPFContactCopyHomeCountry_;

        //CopyHomeState
        private string OPFContactCopyHomeState_;

        //CopyHomeStreetAddress
        private string OPFContactCopyHomeStreetAddress_;

        //CopyHomeZip
        private string OPFContactCopyHomeZip_;

        //CopyChildren
        private string OPFContactCopyChildren_;

        //CopyCustom1Data
        private string OPFContactCopyCustom1Data_;

        //CopyCustom2Data
        private string OPFContactCopyCustom2Data_;

        //CopyCustom3Data
        private string OPFContactCopyCustom3Data_;

        //CopyCustom4Data
        private string OPFContactCopyCustom4Data_;

        //CopyCustom5Data
        private string OPFContactCopyCustom5Data_;

        //CopyCustomDate1
        private string OPFContactCopyCustomDate1_;

        //CopyCustomDate2
        private string OPFContactCopyCustomDate2_;

        //CopyCustomDate3
        private string OPFContactCopyCustomDate3_;

        //CopyCustomPhone1
        private string OPFContactCopyCustomPhone1_;

        //CopyCustomPhone2
        private string OPFContactCopyCustomPhone2_;

        //CopyCustomPhone3
        private string OPFContactCopyCustomPhone3_;

        //CopyCustomPhone4
        private string OPFContactCopyCustomPhone4_;

        //CopyFuriganaChildrensNames
        private string OPFContactCopyFuriganaChildrensNames_;

        //CopyHomeFax
        private string OPFContactCopyHomeFax_;

        //CopyHomePhone
        private string OPFContactCopyHomePhone_;

        //CopyHomePhone2
        private string OPFContactCopyHomePhone2_;

        //CopyHomeWebPage
        private string OPFContactCopyHomeWebPage_;

        //CopyInterests
        private string OPFContactCopyInterests_;

        //CopyMiddleName
        private string OPFContactCopyMiddleName_;

        //CopyNickName
        private string OPFContactCopyNickName_;

        //CopyOtherCity
        private string OPFContactCopyOtherCity_;

        //CopyOtherCountry
        private string OPFContactCopyOtherCountry_;

        //CopyOtherFax
        private string OPFContactCopyOtherFax_;

        //CopyOtherPhone
        private string OPFContactCopyOtherPhone_;

        //CopyOtherState
        private string OPFContactCopyOtherState_;

        //CopyOtherStreetAddress
        private string OPFContactCopyOtherStreetAddress_;

        //CopyOtherZip
        private string OPFContactCopyOtherZip_;

        //CopyPager
        private string OPFContactCopyPager_;

        //CopyRadioPhone
        private string OPFContactCopyRadioPhone_;

        //CopySetNameSuffix
        private string OPFContactCopySetNameSuffix_;

        //CopySpousesName
        private string OPFContactCopySpousesName_;

        //CopyTitle
        private string OPFContactCopyTitle_;

        //CustomData5
        private string OPFContactCustomData5_;

        //CustomData6
        private string OPFContactCustomData6_;

        //CustomData7
        private string OPFContactCustomData7_;

        //CustomData8
        private string OPFContactCustomData8_;

        //MainPhone
        private string OPFContactMainPhone_;

        /// <summary>
        /// The default email address is held as a list rather than a single entry. Nothing limits
        /// it to one element, so null, an empty list or several entries all pass through unchanged.
        /// </summary>
        public List<OLMEmailAddress> OPFContactCopyDefaultEmailAddress
        {
            get
            {
            	// Returns the stored list reference itself, not a copy. A caller that adds or
            	// removes entries on the result changes this object's state directly.
            	return this.OPFContactCopyDefaultEmailAddress_;
            }
            set
            {
            	// Stores the caller's list reference. Later changes the caller makes to that same
            	// list object stay visible through the getter, and assigning null clears the
            	// value.
            	this.OPFContactCopyDefaultEmailAddress_ = value;
            }
        }

        /// <summary>
        /// Kept apart from the email properties: an IM address placed here is not merged into, or
        /// looked up from, any of the email lists.
        /// </summary>
        public List<OLMEmailAddress> OPFContactCopyDefaultIMAddress
        {
            get
            {
            	return this.OPFContactCopyDefaultIMAddress_;
            }
            set
            {
            	this.OPFContactCopyDefaultIMAddress_ = value;
            }
        }

        /// <summary>
        /// This list and the two numbered lists below are three independent slots. Nothing
        /// deduplicates entries across them or checks that the default address appears in any of
        /// them.
        /// </summary>
        public List<OLMEmailAddress> OPFContactCopyEmailAddressList
        {
            get
            {
            	return this.OPFContactCopyEmailAddressList_;
            }
            set
            {
            	this.OPFContactCopyEmailAddressList_ = value;
            }
        }

        /// <summary>
        /// Assigning this list leaves the other email lists untouched, so a reader wanting every
        /// address must combine all of them itself.
        /// </summary>
        public List<OLMEmailAddress> OPFContactCopyEmailAddressList1
        {
            get
            {
            	return this.OPFContactCopyEmailAddressList1_;
            }
            set
            {
            	this.OPFContactCopyEmailAddressList1_ = value;
            }
        }

        /// <summary>
        /// Follows the same storage rule as the other list properties: null until set, then the
        /// live reference that was assigned.
        /// </summary>
        public List<OLMEmailAddress> OPFContactCopyEmailAddressList2
        {
            get
            {
            	return this.OPFContactCopyEmailAddressList2_;
            }
            set
            {
            	this.OPFContactCopyEmailAddressList2_ = value;
            }
        }

        /// <summary>
        /// Like the default IM value, this is a list, and no relation between the two is kept; an
        /// address may sit in both, in one, or in neither.
        /// </summary>
        public List<OLMEmailAddress> OPFContactCopyIMAddressList
        {
            get
            {
            	return this.OPFContactCopyIMAddressList_;
            }
            set
            {
            	this.OPFContactCopyIMAddressList_ = value;
            }
        }

        /// <summary>
        /// The due and start values are plain strings, so nothing is parsed on assignment. An empty
        /// or unparseable value is stored as given, and no check is made that the start comes
        /// before the due value.
        /// </summary>
        public string OPFContactCopyDueDateTime
        {
            get
            {
            	return this.OPFContactCopyDueDateTime_;
            }
            set
            {
            	this.OPFContactCopyDueDateTime_ = value;
            }
        }

        public string OPFContactCopyStartDateTime
        {
            get
            {
            	// Independent of the due value, so reading one never reflects a change made to the
            	// other.
            	return this.OPFContactCopyStartDateTime_;
            }
            set
            {
            	this.OPFContactCopyStartDateTime_ = value;
            }
        }

        /// <summary>
        /// The anniversary, birthday, mod date and three custom dates are all text. Any ordering
        /// between them is a string comparison unless the reader parses them first; for example,
        /// "10/1" sorts before "9/1" as text.
        /// </summary>
        public string OPFContactCopyAnniversary
        {
            get
            {
            	return this.OPFContactCopyAnniversary_;
            }
            set
            {
            	this.OPFContactCopyAnniversary_ = value;
            }
        }

        /// <summary>
        /// Phone values are taken verbatim, with no normalising of spaces, separators or country
        /// prefixes, so two equal numbers written differently stay different strings.
        /// </summary>
        public string OPFContactCopyAssistantPhone
        {
            get
            {
            	return this.OPFContactCopyAssistantPhone_;
            }
            set
            {
            	this.OPFContactCopyAssistantPhone_ = value;
            }
        }

        public string OPFContactCopyAstrologySign
        {
            get
            {
            	return this.OPFContactCopyAstrologySign_;
            }
            set
            {
            	this.OPFContactCopyAstrologySign_ = value;
            }
        }

        /// <summary>
        /// Stored and returned as given; the class places no limit on which values appear here or
        /// in the astrology sign.
        /// </summary>
        public string OPFContactCopyBloodType
        {
            get
            {
            	return this.OPFContactCopyBloodType_;
            }
            set
            {
            	this.OPFContactCopyBloodType_ = value;
            }
        }

        public string OPFContactCopyBusinessFax
        {
            get
            {
            	return this.OPFContactCopyBusinessFax_;
            }
            set
            {
            	this.OPFContactCopyBusinessFax_ = value;
            }
        }

        /// <summary>
        /// The business home page and the home web page further down are separate strings, and
        /// neither is checked to be a well-formed address.
        /// </summary>
        public string OPFContactCopyBusinessHomePage
        {
            get
            {
            	return this.OPFContactCopyBusinessHomePage_;
            }
            set
            {
            	this.OPFContactCopyBusinessHomePage_ = value;
            }
        }

        /// <summary>
        /// A second business phone slot that is not compared with the first; both can hold the same
        /// number.
        /// </summary>
        public string OPFContactCopyBusinessPhone2
        {
            get
            {
            	return this.OPFContactCopyBusinessPhone2_;
            }
            set
            {
            	this.OPFContactCopyBusinessPhone2_ = value;
            }
        }

        /// <summary>
        /// The CanDelete and CanEdit values are strings, not booleans. Any permission test a reader
        /// makes on them has to compare text, and null, empty or any other text all store without
        /// complaint.
        /// </summary>
        public string OPFContactCanDelete
        {
            get
            {
            	return this.OPFContactCanDelete_;
            }
            set
            {
            	this.OPFContactCanDelete_ = value;
            }
        }

        public string OPFContactCanEdit
        {
            get
            {
            	return this.OPFContactCanEdit_;
            }
            set
            {
            	// Assigning here changes nothing else on the object: the value is recorded, and no
            	// edit is blocked or allowed by this class.
            	this.OPFContactCanEdit_ = value;
            }
        }

        /// <summary>
        /// Age is stored apart from the birthday and is never computed from it. If only one of the
        /// two is assigned, the other stays null, and if both are assigned they can disagree.
        /// </summary>
        public string OPFContactCopyAge
        {
            get
            {
            	return this.OPFContactCopyAge_;
            }
            set
            {
            	this.OPFContactCopyAge_ = value;
            }
        }

        public string OPFContactCopyBirthday
        {
            get
            {
            	return this.OPFContactCopyBirthday_;
            }
            set
            {
            	this.OPFContactCopyBirthday_ = value;
            }
        }

        /// <summary>
        /// The business city, country, state, street and zip are independent strings. Setting one
        /// neither requires nor clears the others, so a partial address is a normal state.
        /// </summary>
        public string OPFContactCopyBusinessCity
        {
            get
            {
            	return this.OPFContactCopyBusinessCity_;
            }
            set
            {
            	this.OPFContactCopyBusinessCity_ = value;
            }
        }

        /// <summary>
        /// The company name is kept separately from the department, office and business title; none
        /// of them is derived from another.
        /// </summary>
        public string OPFContactCopyBusinessCompany
        {
            get
            {
            	return this.OPFContactCopyBusinessCompany_;
            }
            set
            {
            	this.OPFContactCopyBusinessCompany_ = value;
            }
        }

        public string OPFContactCopyBusinessPhone
        {
            get
            {
            	return this.OPFContactCopyBusinessPhone_;
            }
            set
            {
            	this.OPFContactCopyBusinessPhone_ = value;
            }
        }

        /// <summary>
        /// The cell phone is its own slot and is not copied into the main phone or any custom phone
        /// when set.
        /// </summary>
        public string OPFContactCopyCellPhone
        {
            get
            {
            	return this.OPFContactCopyCellPhone_;
            }
            set
            {
            	this.OPFContactCopyCellPhone_ = value;
            }
        }

        public string OPFContactCopyBusinessCountry
        {
            get
            {
            	return this.OPFContactCopyBusinessCountry_;
            }
            set
            {
            	this.OPFContactCopyBusinessCountry_ = value;
            }
        }

        public string OPFContactCopyBusinessDepartment
        {
            get
            {
            	return this.OPFContactCopyBusinessDepartment_;
            }
            set
            {
            	this.OPFContactCopyBusinessDepartment_ = value;
            }
        }

        public string OPFContactCopyBusinessOffice
        {
            get
            {
            	return this.OPFContactCopyBusinessOffice_;
            }
            set
            {
            	this.OPFContactCopyBusinessOffice_ = value;
            }
        }

        public string OPFContactCopyBusinessState
        {
            get
            {
            	return this.OPFContactCopyBusinessState_;
            }
            set
            {
            	this.OPFContactCopyBusinessState_ = value;
            }
        }

        public string OPFContactCopyBusinessStreetAddress
        {
            get
            {
            	return this.OPFContactCopyBusinessStreetAddress_;
            }
            set
            {
            	this.OPFContactCopyBusinessStreetAddress_ = value;
            }
        }

        /// <summary>
        /// The business title and the plain title further down are distinct fields, so a value in
        /// one is not visible through the other.
        /// </summary>
        public string OPFContactCopyBusinessTitle
        {
            get
            {
            	return this.OPFContactCopyBusinessTitle_;
            }
            set
            {
            	this.OPFContactCopyBusinessTitle_ = value;
            }
        }

        public string OPFContactCopyBusinessZip
        {
            get
            {
            	return this.OPFContactCopyBusinessZip_;
            }
            set
            {
            	this.OPFContactCopyBusinessZip_ = value;
            }
        }

        /// <summary>
        /// The image is held as a string; this class performs no encoding, decoding or size check
        /// on it.
        /// </summary>
        public string OPFContactCopyContactImage
        {
            get
            {
            	return this.OPFContactCopyContactImage_;
            }
            set
            {
            	this.OPFContactCopyContactImage_ = value;
            }
        }

        /// <summary>
        /// The display name is not built from the first, middle or last name or the suffix. It
        /// holds only what was last assigned and can stay null while all the name parts are set.
        /// </summary>
        public string OPFContactCopyDisplayName
        {
            get
            {
            	return this.OPFContactCopyDisplayName_;
            }
            set
            {
            	this.OPFContactCopyDisplayName_ = value;
            }
        }

        /// <summary>
        /// The first, middle and last names are stored separately, and an empty string stays
        /// distinct from null.
        /// </summary>
        public string OPFContactCopyFirstName
        {
            get
            {
            	return this.OPFContactCopyFirstName_;
            }
            set
            {
            	this.OPFContactCopyFirstName_ = value;
            }
        }

        public string OPFContactCopyLastName
        {
            get
            {
            	return this.OPFContactCopyLastName_;
            }
            set
            {
            	this.OPFContactCopyLastName_ = value;
            }
        }

        /// <summary>
        /// The modification date is stored as given; the class does not update it when other
        /// properties change.
        /// </summary>
        public string OPFContactCopyModDate
        {
            get
            {
            	return this.OPFContactCopyModDate_;
            }
            set
            {
            	this.OPFContactCopyModDate_ = value;
            }
        }

        /// <summary>
        /// The notes and plain notes values are two separate strings. Setting one does not derive
        /// or refresh the other, so they can drift apart.
        /// </summary>
        public string OPFContactCopyNotes
        {
            get
            {
            	return this.OPFContactCopyNotes_;
            }
            set
            {
            	this.OPFContactCopyNotes_ = value;
            }
        }

        public string OPFContactCopyNotesPlain
        {
            get
            {
            	return this.OPFContactCopyNotesPlain_;
            }
            set
            {
            	this.OPFContactCopyNotesPlain_ = value;
            }
        }

        /// <summary>
        /// Despite the Get prefix, this is an ordinary stored property: reading it returns the last
        /// assigned string and triggers no lookup.
        /// </summary>
        public string OPFContactGetFlagStatus
        {
            get
            {
            	return this.OPFContactGetFlagStatus_;
            }
            set
            {
            	this.OPFContactGetFlagStatus_ = value;
            }
        }

        /// <summary>
        /// This is a string marker to which the class attaches no behaviour. The furigana value
        /// further down is kept whether or not this one is set.
        /// </summary>
        public string OPFContactIsJapaneseContact
        {
            get
            {
            	return this.OPFContactIsJapaneseContact_;
            }
            set
            {
            	this.OPFContactIsJapaneseContact_ = value;
            }
        }

        /// <summary>
        /// Unlike its neighbours, this property's name lacks the Copy part, but its backing field
        /// follows the same one-to-one rule as the rest.
        /// </summary>
        public string OPFContactType
        {
            get
            {
            	return this.OPFContactType_;
            }
            set
            {
            	this.OPFContactType_ = value;
            }
        }

        /// <summary>
        /// The home city, country, state, street and zip are five independent strings, just like
        /// the business and other address groups, and none of the three groups is copied into
        /// another.
        /// </summary>
        public string OPFContactCopyHomeCity
        {
            get
            {
            	return this.OPFContactCopyHomeCity_;
            }
            set
            {
            	this.OPFContactCopyHomeCity_ = value;
            }
        }

        public string OPFContactCopyHomeCountry
        {
            get
            {
            	return this.OPFContactCopyHomeCountry_;
            }
            set
            {
            	this.OPFContactCopyHomeCountry_ = value;
            }
        }

        public string OPFContactCopyHomeState
        {
            get
            {
            	return this.OPFContactCopyHomeState_;
            }
            set
            {
            	this.OPFContactCopyHomeState_ = value;
            }
        }

        public string OPFContactCopyHomeStreetAddress
        {
            get
            {
            	return this.OPFContactCopyHomeStreetAddress_;
            }
            set
            {
            	this.OPFContactCopyHomeStreetAddress_ = value;
            }
        }

        public string OPFContactCopyHomeZip
        {
            get
            {
            	return this.OPFContactCopyHomeZip_;
            }
            set
            {
            	this.OPFContactCopyHomeZip_ = value;
            }
        }

        /// <summary>
        /// The children value is a single string, so any list of several names is held as one piece
        /// of text. It is not split here, and it is not tied to the furigana children's names
        /// value.
        /// </summary>
        public string OPFContactCopyChildren
        {
            get
            {
            	return this.OPFContactCopyChildren_;
            }
            set
            {
            	this.OPFContactCopyChildren_ = value;
            }
        }

        /// <summary>
        /// The five CopyCustomNData strings and the four CustomDataN strings further down are
        /// separate fields, so CopyCustom5Data and CustomData5 can hold different values at the
        /// same time.
        /// </summary>
        public string OPFContactCopyCustom1Data
        {
            get
            {
            	return this.OPFContactCopyCustom1Data_;
            }
            set
            {
            	this.OPFContactCopyCustom1Data_ = value;
            }
        }

        public string OPFContactCopyCustom2Data
        {
            get
            {
            	return this.OPFContactCopyCustom2Data_;
            }
            set
            {
            	this.OPFContactCopyCustom2Data_ = value;
            }
        }

        public string OPFContactCopyCustom3Data
        {
            get
            {
            	return this.OPFContactCopyCustom3Data_;
            }
            set
            {
            	this.OPFContactCopyCustom3Data_ = value;
            }
        }

        public string OPFContactCopyCustom4Data
        {
            get
            {
            	return this.OPFContactCopyCustom4Data_;
            }
            set
            {
            	this.OPFContactCopyCustom4Data_ = value;
            }
        }

        public string OPFContactCopyCustom5Data
        {
            get
            {
            	return this.OPFContactCopyCustom5Data_;
            }
            set
            {
            	this.OPFContactCopyCustom5Data_ = value;
            }
        }

        /// <summary>
        /// The three custom date slots are text like the other date-like values and are never
        /// validated as dates.
        /// </summary>
        public string OPFContactCopyCustomDate1
        {
            get
            {
            	return this.OPFContactCopyCustomDate1_;
            }
            set
            {
            	this.OPFContactCopyCustomDate1_ = value;
            }
        }

        public string OPFContactCopyCustomDate2
        {
            get
            {
            	return this.OPFContactCopyCustomDate2_;
            }
            set
            {
            	this.OPFContactCopyCustomDate2_ = value;
            }
        }

        public string OPFContactCopyCustomDate3
        {
            get
            {
            	return this.OPFContactCopyCustomDate3_;
            }
            set
            {
            	this.OPFContactCopyCustomDate3_ = value;
            }
        }

        /// <summary>
        /// The four custom phone slots are independent of one another, and none of them is treated
        /// as the main phone.
        /// </summary>
        public string OPFContactCopyCustomPhone1
        {
            get
            {
            	return this.OPFContactCopyCustomPhone1_;
            }
            set
            {
            	this.OPFContactCopyCustomPhone1_ = value;
            }
        }

        public string OPFContactCopyCustomPhone2
        {
            get
            {
            	return this.OPFContactCopyCustomPhone2_;
            }
            set
            {
            	this.OPFContactCopyCustomPhone2_ = value;
            }
        }

        public string OPFContactCopyCustomPhone3
        {
            get
            {
            	return this.OPFContactCopyCustomPhone3_;
            }
            set
            {
            	this.OPFContactCopyCustomPhone3_ = value;
            }
        }

        public string OPFContactCopyCustomPhone4
        {
            get
            {
            	return this.OPFContactCopyCustomPhone4_;
            }
            set
            {
            	this.OPFContactCopyCustomPhone4_ = value;
            }
        }

        /// <summary>
        /// Stored independently of the children value; having an entry here does not imply one
        /// there.
        /// </summary>
        public string OPFContactCopyFuriganaChildrensNames
        {
            get
            {
            	return this.OPFContactCopyFuriganaChildrensNames_;
            }
            set
            {
            	this.OPFContactCopyFuriganaChildrensNames_ = value;
            }
        }

        public string OPFContactCopyHomeFax
        {
            get
            {
            	return this.OPFContactCopyHomeFax_;
            }
            set
            {
            	this.OPFContactCopyHomeFax_ = value;
            }
        }

        /// <summary>
        /// The two home phones and the home fax are separate slots with no ordering or priority
        /// between them.
        /// </summary>
        public string OPFContactCopyHomePhone
        {
            get
            {
            	return this.OPFContactCopyHomePhone_;
            }
            set
            {
            	this.OPFContactCopyHomePhone_ = value;
            }
        }

        public string OPFContactCopyHomePhone2
        {
            get
            {
            	return this.OPFContactCopyHomePhone2_;
            }
            set
            {
            	this.OPFContactCopyHomePhone2_ = value;
            }
        }

        public string OPFContactCopyHomeWebPage
        {
            get
            {
            	return this.OPFContactCopyHomeWebPage_;
            }
            set
            {
            	this.OPFContactCopyHomeWebPage_ = value;
            }
        }

        public string OPFContactCopyInterests
        {
            get
            {
            	return this.OPFContactCopyInterests_;
            }
            set
            {
            	this.OPFContactCopyInterests_ = value;
            }
        }

        public string OPFContactCopyMiddleName
        {
            get
            {
            	return this.OPFContactCopyMiddleName_;
            }
            set
            {
            	this.OPFContactCopyMiddleName_ = value;
            }
        }

        public string OPFContactCopyNickName
        {
            get
            {
            	return this.OPFContactCopyNickName_;
            }
            set
            {
            	this.OPFContactCopyNickName_ = value;
            }
        }

        /// <summary>
        /// The other-address group mirrors the home and business groups field for field, and each
        /// part is set or left null on its own.
        /// </summary>
        public string OPFContactCopyOtherCity
        {
            get
            {
            	return this.OPFContactCopyOtherCity_;
            }
            set
            {
            	this.OPFContactCopyOtherCity_ = value;
            }
        }

        public string OPFContactCopyOtherCountry
        {
            get
            {
            	return this.OPFContactCopyOtherCountry_;
            }
            set
            {
            	this.OPFContactCopyOtherCountry_ = value;
            }
        }

        public string OPFContactCopyOtherFax
        {
            get
            {
            	return this.OPFContactCopyOtherFax_;
            }
            set
            {
            	this.OPFContactCopyOtherFax_ = value;
            }
        }

        public string OPFContactCopyOtherPhone
        {
            get
            {
            	return this.OPFContactCopyOtherPhone_;
            }
            set
            {
            	this.OPFContactCopyOtherPhone_ = value;
            }
        }

        public string OPFContactCopyOtherState
        {
            get
            {
            	return this.OPFContactCopyOtherState_;
            }
            set
            {
            	this.OPFContactCopyOtherState_ = value;
            }
        }

        public string OPFContactCopyOtherStreetAddress
        {
            get
            {
            	return this.OPFContactCopyOtherStreetAddress_;
            }
            set
            {
            	this.OPFContactCopyOtherStreetAddress_ = value;
            }
        }

        public string OPFContactCopyOtherZip
        {
            get
            {
            	return this.OPFContactCopyOtherZip_;
            }
            set
            {
            	this.OPFContactCopyOtherZip_ = value;
            }
        }

        /// <summary>
        /// The pager and radio phone are further free-text phone slots, kept verbatim like every
        /// other number here.
        /// </summary>
        public string OPFContactCopyPager
        {
            get
            {
            	return this.OPFContactCopyPager_;
            }
            set
            {
            	this.OPFContactCopyPager_ = value;
            }
        }

        public string OPFContactCopyRadioPhone
        {
            get
            {
            	return this.OPFContactCopyRadioPhone_;
            }
            set
            {
            	this.OPFContactCopyRadioPhone_ = value;
            }
        }

        /// <summary>
        /// The suffix is stored exactly as given; the Set in its name adds no step beyond the
        /// assignment.
        /// </summary>
        public string OPFContactCopySetNameSuffix
        {
            get
            {
            	return this.OPFContactCopySetNameSuffix_;
            }
            set
            {
            	this.OPFContactCopySetNameSuffix_ = value;
            }
        }

        /// <summary>
        /// Stored as a single free-text value with no link to the children or name fields.
        /// </summary>
        public string OPFContactCopySpousesName
        {
            get
            {
            	return this.OPFContactCopySpousesName_;
            }
            set
            {
            	this.OPFContactCopySpousesName_ = value;
            }
        }

        public string OPFContactCopyTitle
        {
            get
            {
            	return this.OPFContactCopyTitle_;
            }
            set
            {
            	this.OPFContactCopyTitle_ = value;
            }
        }

        /// <summary>
        /// Separate from CopyCustom5Data despite the similar name, so writing either one leaves the
        /// other as it was.
        /// </summary>
        public string OPFContactCustomData5
        {
            get
            {
            	return this.OPFContactCustomData5_;
            }
            set
            {
            	this.OPFContactCustomData5_ = value;
            }
        }

        public string OPFContactCustomData6
        {
            get
            {
            	return this.OPFContactCustomData6_;
            }
            set
            {
            	this.OPFContactCustomData6_ = value;
            }
        }

        /// <summary>
        /// The CustomData5 to CustomData8 values round out the custom slots and, like the rest, are
        /// null until assigned.
        /// </summary>
        public string OPFContactCustomData7
        {
            get
            {
            	return this.OPFContactCustomData7_;
            }
            set
            {
            	this.OPFContactCustomData7_ = value;
            }
        }

        public string OPFContactCustomData8
        {
            get
            {
            	return this.OPFContactCustomData8_;
            }
            set
            {
            	this.OPFContactCustomData8_ = value;
            }
        }

        /// <summary>
        /// The main phone is its own value and is not filled from the business, home, cell or
        /// custom phones when those are set.
        /// </summary>
        public string OPFContactMainPhone
        {
            get
            {
            	return this.OPFContactMainPhone_;
            }
            set
            {
            	this.OPFContactMainPhone_ = value;
            }
        }

        /// <summary>
        /// Leaves every backing field at its default of null, including the six list fields. A
        /// fresh instance therefore has no lists to add to, and a caller must assign a list before
        /// calling Add on what the getter returns.
        /// </summary>
        public ContactInfoData()
        {
        }
    }
}
