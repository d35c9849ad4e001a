namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    using System;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using System.ComponentModel;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {
        
        public event System.EventHandler<ReadCustomPlaceNameDefinitionsCompletedEventArgs> ReadCustomPlaceNameDefinitionsCompleted;
        
        public event System.EventHandler<CreateCustomPlaceNameDefinitionCompletedEventArgs> CreateCustomPlaceNameDefinitionCompleted;
        
        public event System.EventHandler<UpdateCustomPlaceNameDefinitionCompletedEventArgs> UpdateCustomPlaceNameDefinitionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteCustomPlaceNameDefinitionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetCustomPlaceNamingUserIDForDevicesCompleted;
        
        public event System.EventHandler<ReadAllSentSMSRecordsCompletedEventArgs> ReadAllSentSMSRecordsCompleted;
        
        public event System.EventHandler<ServerConnectionTestCompletedEventArgs> ServerConnectionTestCompleted;
        
        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartCallbackCompleted;
        
        public event System.EventHandler<LogoutCompletedEventArgs> LogoutCompleted;
        
        public event System.EventHandler<GetRidesBookDataCompletedEventArgs> GetRidesBookDataCompleted;
        
        public event System.EventHandler<GetRidesWithLazyDataCompletedEventArgs> GetRidesWithLazyDataCompleted;
        
        public event System.EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> GetRidesBookAvailableMonthsCompleted;
        
        public event System.EventHandler<GetRidesBookRideDetailDataCompletedEventArgs> GetRidesBookRideDetailDataCompleted;
        
        public event System.EventHandler<GetDeviceStatesArchiveCompletedEventArgs> GetDeviceStatesArchiveCompleted;
        
        public event System.EventHandler<GetSubordinateUsersCompletedEventArgs> GetSubordinateUsersCompleted;
        
        public event System.EventHandler<GetSubordinateUserCompletedEventArgs> GetSubordinateUserCompleted;
        
        public event System.EventHandler<AddUserCompletedEventArgs> AddUserCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateUserCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteUserCompleted;
        
        public event System.EventHandler<GetAllDriversCompletedEventArgs> GetAllDriversCompleted;
        
        public event System.EventHandler<GetSubordinateDriversCompletedEventArgs> GetSubordinateDriversCompleted;
    }
}
