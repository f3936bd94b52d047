using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Text.RegularExpressions;

namespace App
{
	/// <summary>
	/// View model behind the sign-up window. Form fields bind to the properties, and each button
	/// maps to a lazily created command. Sign-up only reaches the server after ValidateForm passes
	/// every check.
	/// </summary>
	public class SignUpViewModel : ObservableObject, INamed
	{
		#region variable/property
		/// <summary>
		/// window instance
		/// </summary>
		public MainWindow3 View;

		/// <summary>
		/// BindningProp : id
		/// </summary>
		private string _userId;

		/// <summary>
		/// BindningProp : password
		/// </summary>
		private string _userPwd;

		/// <summary>
		/// BindningProp : confirm password
		/// </summary>
		private string _userPwdConfirm;

		/// <summary>
		/// BindningProp : name
		/// </summary>
		private string _userName;

		/// <summary>
		/// BindningProp : Email
		/// </summary>
		private string _userEmail;

		/// <summary>
		/// BindningProp : PhoneNum
		/// </summary>
		private string _userPhoneNum;

		/// <summary>
		/// BindningProp : PhoneNum Confirm
		/// </summary>
		private string _userPhoneNumConfirm;

		/// <summary>
		/// command container
		/// 취소
		/// </summary>
		private ICommand _CancelCommand;

		/// <summary>
		/// command container
		/// 확인
		/// </summary>
		private ICommand _SignOkCommand;

		/// <summary>
		/// command container
		/// ID 중복검색
		/// </summary>
		private ICommand _IdAlreadyCheckCommand;

		/// <summary>
		/// command container
		/// Email 중복검색
		/// </summary>
		private ICommand _EmailAlreadyCheckCommand;

		/// <summary>
		/// command container
		/// 휴대폰번호 인증
		/// </summary>
		private ICommand _CheckPhoneCommand;

		/// <summary>
		/// command container
		/// 휴대폰번호 인증확인
		/// </summary>
		private ICommand _CheckPhoneConfirmCommand;

		/// <summary>
		/// Id 중복 검사유무 - true: 중복검사 했음, false : 안했음
		/// </summary>
		private bool _idDupCheck;

		/// <summary>
		/// 휴대폰번호 인증유무 - true: 인증 했음, false : 안했음
		/// </summary>
		private bool _phoneAuthCheck;

		/// <summary>
		/// 중복검사를 통과한 Id
		/// </summary>
		private string _CheckedId;

		/// <summary>
		/// 중복검사를 통과한 Email
		/// </summary>
		private string _CheckedEmail;

		/// <summary>
		/// 생성키 - 휴대폰번호 인증 요청 시 발급받는 키
		/// </summary>
		private string _CreationKey;

		/// <summary>
		/// name
		/// BindingProp
		/// </summary>
		public string Name => StringResources.ReadString(7323);

		/// <summary>
		/// id
		/// </summary>
		public string userId { get { return _userId; } set { _userId = value; OnPropertyChanged(StringResources.ReadString(7354)); } }

		/// <summary>
		/// password
		/// </summary>
		public string userPwd { get { return _userPwd; } set { _userPwd = value; OnPropertyChanged(StringResources.ReadString(7367)); } }

		/// <summary>
		/// confirm password
		/// </summary>
		public string userPwdConfirm { get { return _userPwdConfirm; } set { _userPwdConfirm = value; OnPropertyChanged(StringResources.ReadString(7382)); } }

		/// <summary>
		/// name
		/// </summary>
		public string userName { get { return _userName; } set { _userName = value; OnPropertyChanged(StringResources.ReadString(7411)); } }

		/// <summary>
		/// email
		/// </summary>
		public string userEmail { get { return _userEmail; } set { _userEmail = value; OnPropertyChanged(StringResources.ReadString(7428)); } }

		/// <summary>
		/// phone number
		/// </summary>
		public string userPhoneNum { get { return _userPhoneNum; } set { _userPhoneNum = value; _phoneAuthCheck = false; OnPropertyChanged(StringResources.ReadString(7447)); } }

		/// <summary>
		/// phone number confirm
		/// </summary>
		public string userPhoneNumConfirm { get { return _userPhoneNumConfirm; } set { _userPhoneNumConfirm = value; OnPropertyChanged(StringResources.ReadString(7472)); } }

		/// <summary>
		/// 취소 커맨드
		/// </summary>
		public ICommand CancelCommand => _CancelCommand ?? (_CancelCommand = new RelayCommand((obj) => Cancel()));

		/// <summary>
		/// 회원가입 커맨드
		/// </summary>
		public ICommand SignOkCommand => _SignOkCommand ?? (_SignOkCommand = new RelayCommand((obj) => SignUp()));

		/// <summary>
		/// ID 중복 검사 커맨드
		/// </summary>
		public ICommand IdAlreadyCheckCommand => _IdAlreadyCheckCommand ?? (_IdAlreadyCheckCommand = new RelayCommand((obj) => IdAlreadyCheck()));

		/// <summary>
		/// Email 중복 검사 커맨드
		/// </summary>
		public ICommand EmailAlreadyCheckCommand => _EmailAlreadyCheckCommand ?? (_EmailAlreadyCheckCommand = new RelayCommand((obj) => EmailAlreadyCheck()));

		/// <summary>
		/// 휴대폰번호 발송 커맨드
		/// </summary>
		public ICommand CheckPhoneCommand => _CheckPhoneCommand ?? (_CheckPhoneCommand = new RelayCommand((obj) => CheckPhone()));

		/// <summary>
		/// 휴대폰번호 인증확인 커맨드
		/// </summary>
		public ICommand CheckPhoneConfirmCommand => _CheckPhoneConfirmCommand ?? (_CheckPhoneConfirmCommand = new RelayCommand((obj) => CheckPhoneConfirm()));
		#endregion

		#region Constructor
		/// <summary>
		/// ctor
		/// </summary>
		public SignUpViewModel(MainWindow3 view)
		{
			// Fields start empty rather than null so the empty checks and equality comparisons in
			// ValidateForm work on a fresh form. _CheckedId is not set here and stays null until
			// Initialize or IdAlreadyCheck runs.
			_userId = "";
			_userPwd = "";
			_userPwdConfirm = "";
			_userName = "";
			_userEmail = "";
			_userPhoneNum = "";
			_userPhoneNumConfirm = "";
			_idDupCheck = false;
			_phoneAuthCheck = false;
			_CheckedEmail = string.Empty;
			_CreationKey = string.Empty;

			//set instance
			View = view;
		}
		#endregion

		#region method
		public void Initialize()
		{
			// Assigning through the properties raises a change notification for each bound field.
			// The userPhoneNum setter also clears _phoneAuthCheck.
			userId = userPwd = userPwdConfirm = userName = userEmail = userPhoneNum = userPhoneNumConfirm = string.Empty;

			_CheckedEmail = string.Empty;

			_idDupCheck = _phoneAuthCheck = false;

			// Clearing the checked id and email, plus the creation key, forces the duplicate
			// checks and the phone check to run again on a reused form.
			_CheckedId = string.Empty;
			_CreationKey = string.Empty;
		}

		/// <summary>
		/// 회원가입 버튼
		/// </summary>
		public void SignUp()
		{
			// 회원가입 가능 측정
			if(ValidateForm() == false)
			{
				return;
			}

			// _CreationKey comes from CheckPhone. A false result leaves the window open with all
			// entered values kept.
			bool result = ApiClient.SignUp(userId, userPwd, userPwdConfirm, userName, userPhoneNum, userEmail, _CreationKey);
			if(result)
			{
				// The user name is handed to the login model before this view is hidden.
				View.LoginModel.SetUserName(userName);

				// 로그인 창으로 돌아가기
				View.Visibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// 취소버튼
		/// </summary>
		public void Cancel()
		{
			// AskYesNo gives no return value here, so the answer is read from
			// Installer.answeredYes afterward.
			Installer.AskYesNo("", StringResources.ReadString(8355), null, MessageIcon.Ok);

			if(Installer.answeredYes)
			{
				// 창 닫기
				View.Visibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// ID 중복 검사 버튼
		/// </summary>
		void IdAlreadyCheck()
		{
			// An empty id shows a message and leaves the previous check state untouched.
			if(string.IsNullOrEmpty(userId))
			{
				Installer.Write("", StringResources.ReadString(7747), null, MessageIcon.Ok);

				return;
			}

			OperationResult result = ApiClient.ValidateLicense(userId);
			// Only an exact match between the response text and the resource string marks the id
			// as passed. Any other response clears it.
			if(string.Compare(result.resultData.ToString(), StringResources.ReadString(7772)) == 0)
			{
				// The exact checked value is stored. ValidateForm requires userId to equal it, so
				// editing the id after a check means checking it again.
				_CheckedId = userId;
				_idDupCheck = true;
			}
			else
			{
				_CheckedId = string.Empty;
				_idDupCheck = false;
			}
		}

		/// <summary>
		/// Email 중복 검사 버튼
		/// </summary>
		void EmailAlreadyCheck()
		{
			if(string.IsNullOrEmpty(userEmail))
			{
				Installer.Write("", StringResources.ReadString(7781), null, MessageIcon.Ok);

				return;
			}

			// This follows the same rule as the id check: the stored email must still equal
			// userEmail when the form is submitted.
			OperationResult result = ApiClient.ActivateKey(userEmail);
			if (string.Compare(result.resultData.ToString(), StringResources.ReadString(7772)) == 0)
			{
				_CheckedEmail = userEmail;
			}
			else
			{
				_CheckedEmail = string.Empty;
			}
		}

		/// <summary>
		/// 휴대폰번호 인증 버튼
		/// </summary>
		void CheckPhone()
		{
			// 휴대폰번호 공백일 경우
			if(string.IsNullOrEmpty(userPhoneNum))
			{
				Installer.Write("", StringResources.ReadString(7511), null, MessageIcon.Ok);
				return;
			}

			// A match on this pattern means the number holds a disallowed character, so it is
			// rejected before any request is sent.
			bool hasInvalidChar = Regex.IsMatch(userPhoneNum, StringResources.ReadString(7538));

			if(hasInvalidChar)
			{
				Installer.Write("", StringResources.ReadString(7551), null, MessageIcon.Ok);
				return;
			}

			// The length must equal one of two configured values. Any other length is refused.
			if(userPhoneNum.Length != EmbeddedDataReader.ReadInt32(1040) && userPhoneNum.Length != EmbeddedDataReader.ReadInt32(1044))
			{
				Installer.Write("", StringResources.ReadString(7574), null, MessageIcon.Ok);
				return;
			}

			// An empty or null key keeps any earlier _CreationKey in place.
			string creationKey = ApiClient.SendAuthCode(userPhoneNum);
			if(string.IsNullOrEmpty(creationKey) == false)
			{
				_CreationKey = creationKey;
			}
		}

		/// <summary>
		/// 휴대폰번호 인증 확인 버튼
		/// </summary>
		void CheckPhoneConfirm()
		{
			// Confirming needs a key from CheckPhone first. Without one, no server call is made.
			if(string.IsNullOrEmpty(_CreationKey))
			{
				Installer.Write("", StringResources.ReadString(7609), null, MessageIcon.Ok);
			}
			else if(string.IsNullOrEmpty(userPhoneNumConfirm))
			{
				Installer.Write("", StringResources.ReadString(7650), null, MessageIcon.Ok);
			}
			else if(ApiClient.CheckAuthCode(_CreationKey, userPhoneNum, userPhoneNumConfirm))
			{
				// Success holds only until userPhoneNum changes, because its setter resets
				// _phoneAuthCheck.
				Installer.Write("", StringResources.ReadString(7677), null, MessageIcon.Ok);
				_phoneAuthCheck = true;
			}
			else
			{
				Installer.Write("", StringResources.ReadString(7700), null, MessageIcon.Ok);
			}
		}

		/// <summary>
		/// 회원가입 가능여부 - true : 가능 false : 불가능
		/// </summary>
		/// <returns>true : 가능 false : 불가능</returns>
		public bool ValidateForm()
		{
			// id check
			if(string.IsNullOrEmpty(userId))
			{
				// Checks run in a fixed order, and only the first failure is reported.
				Installer.Write("", StringResources.ReadString(7747), null, MessageIcon.Ok);
				return false;
			}
			// user email check
			else if(string.IsNullOrEmpty(userEmail))
			{
				Installer.Write("", StringResources.ReadString(7781), null, MessageIcon.Ok);
				return false;
			}
			// password check
			else if (string.IsNullOrEmpty(userPwd))
			{
				Installer.Write("", StringResources.ReadString(7806), null, MessageIcon.Ok);
				return false;
			}
			// userName check
			else if (string.IsNullOrEmpty(userName))
			{
				Installer.Write("", StringResources.ReadString(7833), null, MessageIcon.Ok);
				return false;
			}
			// user phone number check
			else if(string.IsNullOrEmpty(userPhoneNum))
			{
				Installer.Write("", StringResources.ReadString(7511), null, MessageIcon.Ok);
				return false;
			}
			// id dup check
			else if(_CheckedId != userId)
			{
				Installer.Write("", StringResources.ReadString(7856), null, MessageIcon.Ok);
				return false;
			}
			// email dup check
			else if (_CheckedEmail != userEmail)
			{
				Installer.Write("", StringResources.ReadString(7899), null, MessageIcon.Ok);
				return false;
			}
			// check password
			else if(userPwd != userPwdConfirm)
			{
				Installer.Write("", StringResources.ReadString(7942), null, MessageIcon.Ok);
				return false;
			}

			// email format check
			Regex regex = new Regex(StringResources.ReadString(7975));
			// The email must both match the pattern and split into no more than the configured
			// number of parts. Either failure shows the same message.
			Match match = regex.Match(userEmail);
			string email = userEmail;
			char[] separators = new char[EmbeddedDataReader.ReadInt32(1108)];
			separators[EmbeddedDataReader.ReadInt32(1112)] = (char)EmbeddedDataReader.ReadInt32(1116);
			string[] parts = email.Split(separators);

			if(!match.Success || parts.Length > EmbeddedDataReader.ReadInt32(1120))
			{
				Installer.Write("", StringResources.ReadString(8291), null, MessageIcon.Ok);
				return false;
			}
			// phone auth check - 휴대폰 번호
			else if (_phoneAuthCheck == false)
			{
				// The phone check comes last, so every field and format error is reported before
				// it.
				Installer.Write("", StringResources.ReadString(8326), null, MessageIcon.Ok);
				return false;
			}
			else
			{
				return true;
			}
		}
		#endregion
	}
}
