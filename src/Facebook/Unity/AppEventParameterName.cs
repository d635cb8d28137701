namespace Facebook.Unity
{
    /// <summary>
    /// App event parameter.
    /// </summary>
    public static class AppEventParameterName
    {
        /// <summary>
        ///  Description string value should be less than 100 characters. 
        /// Facebook recommends that you only pass in an item's description during these events: 
        /// <see cref="Facebook.Unity.AppEventName.AchievedLevel"/> and <see cref="Facebook.Unity.AppEventName.UnlockedAchievement"/>.
        /// </summary>
        public const string Description = "fb_description";

        /// <summary>
        /// ProductCatalog product ids. Can be a single value or a list. 
        /// In the simple case where you just want to associate the event with a single item it can be a string, 
        /// otherwise it should be an array of strings.
        /// </summary>
        public const string ContentID = "fb_content_id";

        /// <summary>
        /// Either “product” or “product_group”.
        /// </summary>
        public const string ContentType = "fb_content_type";

        /// <summary>
        /// Currency for value specified with fb_value key
        /// </summary>
         public const string Currency = "fb_currency";
     
         /// <summary>
         /// Level value retrived by <see cref="Facebook.Unity.AppEvents.LogEvent(string, float, System.Collections.Generic.Dictionary{string, object})"/>
         /// </summary>
         public const string Level = "fb_level";

        /// <summary>
        /// Value used to signify the maximum rating value.
        /// </summary>
        public const string MaxRatingValue = "fb_max_rating_value";

        /// <summary>
        /// Number of items being processed for <see cref="AppEventName.InitiatedCheckout"/>, 
        /// or number of items in cart when passed as a content_data parameter.
        /// </summary>
        public const string NumItems = "fb_num_items";

        /// <summary>
        /// Use <see cref="Facebook.Unity.AppEventsLoggingBool.True"/> if payment information is available for <see cref="Facebook.Unity.AppEventName.InitiatedCheckout"/>
        /// </summary>
        public const string PaymentInfoAvailable = "fb_payment_info_available";

        /// <summary>
        /// Method the user used to register, e.g. "Facebook" or "email".
        /// </summary>
        public const string RegistrationMethod = "fb_registration_method";

        /// <summary>
        /// User’s search criteria.
        /// </summary>
        public const string SearchString = "fb_search_string";

        /// <summary>
        /// App success parameter: 1 for yes, 0 for no.
        /// </summary>
        public const string Success = "fb_success";
    }
}
