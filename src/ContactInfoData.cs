using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GardeLin
{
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

        public List<OLMEmailAddress> OPFContactCopyDefaultEmailAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyDefaultEmailAddress_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyDefaultEmailAddress_ = value;
            }
        }

        public List<OLMEmailAddress> OPFContactCopyDefaultIMAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyDefaultIMAddress_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyDefaultIMAddress_ = value;
            }
        }

        public List<OLMEmailAddress> OPFContactCopyEmailAddressList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyEmailAddressList_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyEmailAddressList_ = value;
            }
        }

        public List<OLMEmailAddress> OPFContactCopyEmailAddressList1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyEmailAddressList1_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyEmailAddressList1_ = value;
            }
        }

        public List<OLMEmailAddress> OPFContactCopyEmailAddressList2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyEmailAddressList2_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyEmailAddressList2_ = value;
            }
        }

        public List<OLMEmailAddress> OPFContactCopyIMAddressList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyIMAddressList_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyIMAddressList_ = value;
            }
        }

        public string OPFContactCopyDueDateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyDueDateTime_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyDueDateTime_ = value;
            }
        }

        public string OPFContactCopyStartDateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyStartDateTime_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyStartDateTime_ = value;
            }
        }

        public string OPFContactCopyAnniversary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyAnniversary_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyAnniversary_ = value;
            }
        }

        public string OPFContactCopyAssistantPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyAssistantPhone_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyAssistantPhone_ = value;
            }
        }

        public string OPFContactCopyAstrologySign
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyAstrologySign_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyAstrologySign_ = value;
            }
        }

        public string OPFContactCopyBloodType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBloodType_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBloodType_ = value;
            }
        }

        public string OPFContactCopyBusinessFax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBusinessFax_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBusinessFax_ = value;
            }
        }

        public string OPFContactCopyBusinessHomePage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBusinessHomePage_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBusinessHomePage_ = value;
            }
        }

        public string OPFContactCopyBusinessPhone2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBusinessPhone2_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBusinessPhone2_ = value;
            }
        }

        public string OPFContactCanDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCanDelete_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCanDelete_ = value;
            }
        }

        public string OPFContactCanEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCanEdit_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCanEdit_ = value;
            }
        }

        public string OPFContactCopyAge
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyAge_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyAge_ = value;
            }
        }

        public string OPFContactCopyBirthday
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBirthday_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBirthday_ = value;
            }
        }

        public string OPFContactCopyBusinessCity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBusinessCity_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBusinessCity_ = value;
            }
        }

        public string OPFContactCopyBusinessCompany
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBusinessCompany_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBusinessCompany_ = value;
            }
        }

        public string OPFContactCopyBusinessPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBusinessPhone_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBusinessPhone_ = value;
            }
        }

        public string OPFContactCopyCellPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyCellPhone_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyCellPhone_ = value;
            }
        }

        public string OPFContactCopyBusinessCountry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBusinessCountry_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBusinessCountry_ = value;
            }
        }

        public string OPFContactCopyBusinessDepartment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBusinessDepartment_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBusinessDepartment_ = value;
            }
        }

        public string OPFContactCopyBusinessOffice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBusinessOffice_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBusinessOffice_ = value;
            }
        }

        public string OPFContactCopyBusinessState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBusinessState_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBusinessState_ = value;
            }
        }

        public string OPFContactCopyBusinessStreetAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBusinessStreetAddress_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBusinessStreetAddress_ = value;
            }
        }

        public string OPFContactCopyBusinessTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBusinessTitle_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBusinessTitle_ = value;
            }
        }

        public string OPFContactCopyBusinessZip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyBusinessZip_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyBusinessZip_ = value;
            }
        }

        public string OPFContactCopyContactImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyContactImage_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyContactImage_ = value;
            }
        }

        public string OPFContactCopyDisplayName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyDisplayName_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyDisplayName_ = value;
            }
        }

        public string OPFContactCopyFirstName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyFirstName_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyFirstName_ = value;
            }
        }

        public string OPFContactCopyLastName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyLastName_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyLastName_ = value;
            }
        }

        public string OPFContactCopyModDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyModDate_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyModDate_ = value;
            }
        }

        public string OPFContactCopyNotes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyNotes_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyNotes_ = value;
            }
        }

        public string OPFContactCopyNotesPlain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyNotesPlain_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyNotesPlain_ = value;
            }
        }

        public string OPFContactGetFlagStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactGetFlagStatus_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactGetFlagStatus_ = value;
            }
        }

        public string OPFContactIsJapaneseContact
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactIsJapaneseContact_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactIsJapaneseContact_ = value;
            }
        }

        public string OPFContactType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactType_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactType_ = value;
            }
        }

        public string OPFContactCopyHomeCity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyHomeCity_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyHomeCity_ = value;
            }
        }

        public string OPFContactCopyHomeCountry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyHomeCountry_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyHomeCountry_ = value;
            }
        }

        public string OPFContactCopyHomeState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyHomeState_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyHomeState_ = value;
            }
        }

        public string OPFContactCopyHomeStreetAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyHomeStreetAddress_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyHomeStreetAddress_ = value;
            }
        }

        public string OPFContactCopyHomeZip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyHomeZip_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyHomeZip_ = value;
            }
        }

        public string OPFContactCopyChildren
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyChildren_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyChildren_ = value;
            }
        }

        public string OPFContactCopyCustom1Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyCustom1Data_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyCustom1Data_ = value;
            }
        }

        public string OPFContactCopyCustom2Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyCustom2Data_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyCustom2Data_ = value;
            }
        }

        public string OPFContactCopyCustom3Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyCustom3Data_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyCustom3Data_ = value;
            }
        }

        public string OPFContactCopyCustom4Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyCustom4Data_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyCustom4Data_ = value;
            }
        }

        public string OPFContactCopyCustom5Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyCustom5Data_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyCustom5Data_ = value;
            }
        }

        public string OPFContactCopyCustomDate1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyCustomDate1_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyCustomDate1_ = value;
            }
        }

        public string OPFContactCopyCustomDate2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyCustomDate2_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyCustomDate2_ = value;
            }
        }

        public string OPFContactCopyCustomDate3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyCustomDate3_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyCustomDate3_ = value;
            }
        }

        public string OPFContactCopyCustomPhone1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyCustomPhone1_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyCustomPhone1_ = value;
            }
        }

        public string OPFContactCopyCustomPhone2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyCustomPhone2_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyCustomPhone2_ = value;
            }
        }

        public string OPFContactCopyCustomPhone3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyCustomPhone3_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyCustomPhone3_ = value;
            }
        }

        public string OPFContactCopyCustomPhone4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyCustomPhone4_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyCustomPhone4_ = value;
            }
        }

        public string OPFContactCopyFuriganaChildrensNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyFuriganaChildrensNames_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyFuriganaChildrensNames_ = value;
            }
        }

        public string OPFContactCopyHomeFax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyHomeFax_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyHomeFax_ = value;
            }
        }

        public string OPFContactCopyHomePhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyHomePhone_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyHomePhone_ = value;
            }
        }

        public string OPFContactCopyHomePhone2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyHomePhone2_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyHomePhone2_ = value;
            }
        }

        public string OPFContactCopyHomeWebPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyHomeWebPage_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyHomeWebPage_ = value;
            }
        }

        public string OPFContactCopyInterests
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyInterests_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyInterests_ = value;
            }
        }

        public string OPFContactCopyMiddleName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyMiddleName_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyMiddleName_ = value;
            }
        }

        public string OPFContactCopyNickName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyNickName_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyNickName_ = value;
            }
        }

        public string OPFContactCopyOtherCity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyOtherCity_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyOtherCity_ = value;
            }
        }

        public string OPFContactCopyOtherCountry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyOtherCountry_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyOtherCountry_ = value;
            }
        }

        public string OPFContactCopyOtherFax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyOtherFax_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyOtherFax_ = value;
            }
        }

        public string OPFContactCopyOtherPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyOtherPhone_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyOtherPhone_ = value;
            }
        }

        public string OPFContactCopyOtherState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyOtherState_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyOtherState_ = value;
            }
        }

        public string OPFContactCopyOtherStreetAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyOtherStreetAddress_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyOtherStreetAddress_ = value;
            }
        }

        public string OPFContactCopyOtherZip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyOtherZip_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyOtherZip_ = value;
            }
        }

        public string OPFContactCopyPager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyPager_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyPager_ = value;
            }
        }

        public string OPFContactCopyRadioPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyRadioPhone_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyRadioPhone_ = value;
            }
        }

        public string OPFContactCopySetNameSuffix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopySetNameSuffix_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopySetNameSuffix_ = value;
            }
        }

        public string OPFContactCopySpousesName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopySpousesName_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopySpousesName_ = value;
            }
        }

        public string OPFContactCopyTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCopyTitle_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCopyTitle_ = value;
            }
        }

        public string OPFContactCustomData5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCustomData5_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCustomData5_ = value;
            }
        }

        public string OPFContactCustomData6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCustomData6_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCustomData6_ = value;
            }
        }

        public string OPFContactCustomData7
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCustomData7_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCustomData7_ = value;
            }
        }

        public string OPFContactCustomData8
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactCustomData8_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactCustomData8_ = value;
            }
        }

        public string OPFContactMainPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
            	return this.OPFContactMainPhone_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            	this.OPFContactMainPhone_ = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContactInfoData()
        {
        }
    }
}
