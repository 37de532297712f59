/*
 * Booking configuration row keyed by a Guid. Stored columns cover status, view, template,
 * calendar, reminders, notifications, schedule range, follow-up message and spot rules. The
 * [Ignore]d option lists and texts exist only in memory.
 */
using System;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
	public class BookingSettings : BaseModel
	{
		public BookingSettings()
		{
			// Each option list starts empty, so readers can enumerate them without a null check
			// even when no options have been added.
			ScheduleViewOptions = new List<ScheduleView>();
			WeekNumberSettingOptions = new List<Db.WeekNumberSetting>();
			BookingTemplateOptions = new List<BookingTemplate>();
			CalendarTypeOptions = new List<CalendarType>();
			FreeSpotTextOptions = new List<FreeSpotTexts>();
			BookingStatusOptions = new List<BookingStatusOptions>();
		}
        /// <summary>
        /// Foreign key to FreeSpotTexts; FreeSpotTextsInfo is the matching object, and the singular
        /// and plural texts below are unstored strings.
        /// </summary>
        [References(typeof(FreeSpotTexts))]
		public virtual int FreeSpotTextsId { get; set; }
		/// <summary>
		/// Not stored on this row, unlike the required SendEmailConfirmation column on Booking.
		/// </summary>
		[Ignore]
		public virtual bool SendEmailConfirmation { get; set; }
		[Ignore]
		public virtual List<ScheduleView> ScheduleViewOptions { get; set; }
		[Ignore]
		public virtual List<WeekNumberSetting> WeekNumberSettingOptions { get; set; }
		[Ignore]
		public virtual List<BookingTemplate> BookingTemplateOptions { get; set; }
		[Ignore]
		public virtual List<CalendarType> CalendarTypeOptions { get; set; }
		[Ignore]
		public virtual List<FreeSpotTexts> FreeSpotTextOptions { get; set; }
		[Ignore]
		public virtual List<BookingStatusOptions> BookingStatusOptions { get; set; }
		public virtual FreeSpotTexts FreeSpotTextsInfo { get; set; }
		[Ignore]
		public virtual string FreeSpotsTextSingular { get; set; }
		[Ignore]
		public virtual string FreeSpotsTextPlural { get; set; }
		[Required]
		public virtual Guid Id { get; set; }
		[Required]
		public virtual int BookingStatusId { get; set; }
		[Required]
		public virtual int ScheduleViewId { get; set; }
		[Required]
		public virtual int BookingTemplateId { get; set; }
		[Required]
		public virtual int CalendarTypeId { get; set; }
		[Required]
		public virtual bool AllowBookingOnUnbookedTimes { get; set; }
		[Required]
		public virtual bool SendEmailReminder { get; set; }
		[Required]
		public virtual bool SendSmsReminder { get; set; }
		[Required]
		public virtual bool SendSmsConfirmation { get; set; }
		/// <summary>
		/// Reminder lead times stored as plain required ints; this class fixes no unit for them.
		/// </summary>
		[Required]
		public virtual int EmailReminderTime { get; set; }
		[Required]
		public virtual int SmsReminderTime { get; set; }
		[Required]
		public virtual int MaxActiveBookings { get; set; }
		[Required]
        public virtual bool SendNotifications { get; set; }
		public virtual string SendNotificationsEmail { get; set; }
		[Required]
		public virtual bool EnableMobileApp { get; set; }
		/// <summary>
		/// Nullable schedule window, where null means no start or end time is stored.
		/// </summary>
		public virtual TimeSpan? ScheduleStartTime { get; set; }
		public virtual TimeSpan? ScheduleEndTime { get; set; }
		public virtual string ReceiptTemplate { get; set; }
		[Required]
		public virtual int ScheduleTimeSlotMinutes { get; set; }
		[Required]
		public virtual bool ShowFreeTimesLeft { get; set; }
		[Required]
		public virtual bool EnableICalGroupBookings { get; set; }
		public virtual string AgreementTemplate { get; set; }
		[Required]
		public virtual bool ScheduleShowTimeExeptions { get; set; }
		[Required]
		public virtual bool EnableBookingsOnSameTime { get; set; }
		[Required]
		public virtual int ShowWeekNumberSettingId { get; set; }
		[Required]
		public virtual bool EnableShowBookedTimes { get; set; }
		[Required]
		public virtual bool EnableSendFollowUpMessage { get; set; }
		[Required]
		public virtual int FollowUpMessageTime { get; set; }
		public virtual string MessageText { get; set; }
		[Required]
		public virtual bool ScheduleGroupResources { get; set; }
		/// <summary>
		/// Nullable minute values used together with IsBookSpotDirectly; a null stores no value at
		/// all.
		/// </summary>
		public virtual int? BookSpotUserResponseMinutes { get; set; }
		[Required]
		public virtual bool IsBookSpotDirectly { get; set; }
		public virtual int? BookSpotDirectlyTimeLeftMinutes { get; set; }
	}
}
