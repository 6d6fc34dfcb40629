-- Seed.sql: starting rows for the ZENMETOR.Util database (run after Schema.sql; batches separated by
-- lines holding only GO). Base codes (BAS_D), one POS 01 with a card reader, three employees
-- (1001 allowed at POS 01, 1002 allowed only at POS 02, administrator 999999), message texts
-- (LANGUAGE: ENG text, KOR marked "[KOR]"), one item with sizes and a submenu, a table layout,
-- buttons and one reservation left pending since 2020. Fixed literal values only.
-- The master (CF133) and administrator passwords start with a letter: F_LOGIN logs in on the 4th digit of
-- an all-digit entry, so only such a password reaches the Enter key's administrator and master checks.

INSERT INTO BAS_D (BASH_CODE, BASD_CODE, NAME, HIDE, FILED1, FILED2, FILED3, FILED4, FILED5, FILED6, FILED10) VALUES
('CF', 101, 'Tax 1', 0, 'VAT', '10', '*', '', '0', '0', '0'),
('CF', 102, 'Tax 2', 0, 'Tax 2', '0', '#', '', '0', '0', NULL),
('CF', 103, 'Tax 3', 0, 'Tax 3', '0', '@', '', '0', '0', NULL),
('CF', 109, 'Tax Display', 0, '0', '0', '0', 'Tax Exempt', NULL, NULL, '0');
GO

INSERT INTO BAS_D (BASH_CODE, BASD_CODE, NAME, HIDE, FILED1, FILED2, FILED3, FILED14, FILED15) VALUES
('CF', 100, 'Store', 0, 'Test Store', NULL, 'ST001', 'owner@store.com', NULL),
('CF', 110, 'Business Day', 0, NULL, '0500', NULL, NULL, '30');
GO

INSERT INTO BAS_D (BASH_CODE, BASD_CODE, NAME, HIDE, FILED1, FILED5, FILED6) VALUES
('CF', 118, 'Scale Unit', 0, NULL, 'UN102', '3'),
('CF', 133, 'Master Password', 0, 'M8888', NULL, NULL);
GO

INSERT INTO BAS_D (BASH_CODE, BASD_CODE, NAME, HIDE, FILED1, FILED2, FILED3, FILED4, FILED5, FILED6, FILED9, FILED10, FILED11) VALUES
('CF', 143, 'Payment Device', 0, 'VN103', 'https://127.0.0.1:9443/EncKey', 'https://127.0.0.1:9443/Tran', 'VP3300', 'COM1', 'EMV_VP3300', 'MERCHANT01', '01', 'TOKEN01');
GO

INSERT INTO BAS_D (BASH_CODE, BASD_CODE, NAME, HIDE, FILED6, FILED7, FILED8, FILED9, FILED10, FILED11, FILED12) VALUES
('CF', 146, 'Login Logo', 0, '1', '200', '80', '10', '10', 'LoginLogo.png', '0');
GO

INSERT INTO BAS_D (BASH_CODE, BASD_CODE, NAME, HIDE, FILED1, FILED2, FILED3, FILED4) VALUES
('FM', 100, 'Quantity', 0, '#,##0', '6', '0', '0'),
('FM', 101, 'Unit Price', 0, '#,##0.00', '10', '2', '0'),
('FM', 102, 'Amount', 0, '#,##0.00', '12', '2', '0'),
('FM', 103, 'Tax', 0, '#,##0.00', '10', '2', '0'),
('FM', 104, 'Point', 0, '#,##0', '10', '0', '0'),
('FM', 105, 'Date', 0, 'yyyy-MM-dd', '10', '0', '0'),
('FM', 106, 'Etc', 0, '#,##0', '10', '0', '0'),
('FM', 107, 'Weight', 0, '#,##0.000', '9', '3', '0'),
('FM', 108, 'Time', 0, 'HH:mm:ss', '8', '0', '0'),
('FM', 109, 'Date Time', 0, 'yyyy-MM-dd HH:mm:ss', '19', '0', '0'),
('FM', 110, 'Price', 0, '#,##0.00', '10', '2', '0'),
('FM', 200, 'POS Quantity', 0, '#,##0', '4', '0', '0'),
('FM', 201, 'POS Price', 0, '#,##0.00', '10', '2', '0'),
('FM', 202, 'POS Weight', 0, '#,##0.000', '9', '3', '0'),
('FM', 203, 'POS Etc', 0, '#,##0', '10', '0', '0'),
('UN', 101, 'EA', 0, NULL, '#,##0', '0', '0'),
('UN', 102, 'kg', 0, NULL, '#,##0.000', '3', '0'),
('CN', 100, 'Currency', 0, 'USD', '$', NULL, NULL),
('CB', 101, 'Cash Box 1', 0, NULL, NULL, NULL, NULL),
('CB', 102, 'Cash Box 2', 0, '02', NULL, NULL, NULL),
('AT', 100, 'Application Type', 0, '0', NULL, NULL, NULL),
('SR', 110, 'Device Server', 0, NULL, NULL, NULL, NULL),
('SU', 505, 'Login Security', 0, NULL, NULL, NULL, NULL),
('CP', 100, 'VISA', 0, NULL, NULL, NULL, NULL),
('CP', 101, 'MASTER', 0, NULL, NULL, NULL, NULL),
('CP', 102, 'AMEX', 0, NULL, NULL, NULL, NULL),
('CP', 103, 'DISCOVER', 0, NULL, NULL, NULL, NULL),
('CP', 104, 'DINERS', 0, NULL, NULL, NULL, NULL),
('CP', 105, 'CARTE BLANCHE', 0, NULL, NULL, NULL, NULL),
('CP', 106, 'JCB', 0, NULL, NULL, NULL, NULL),
('CO', 100, 'Button Selected', 0, 'FFC080', NULL, NULL, NULL),
('CO', 101, 'Grid Mark', 0, 'F0F0F0', NULL, NULL, NULL),
('CO', 102, 'Head Back', 0, '804000', NULL, NULL, NULL),
('CO', 103, 'Head Fore', 0, 'FFFFFF', NULL, NULL, NULL),
('CO', 104, 'Grand Total Back', 0, '404040', NULL, NULL, NULL),
('CO', 105, 'Grand Total Fore', 0, 'FFFFFF', NULL, NULL, NULL),
('CO', 106, 'Subtotal 0 Back', 0, 'C0C0C0', NULL, NULL, NULL),
('CO', 107, 'Subtotal 0 Fore', 0, '000000', NULL, NULL, NULL),
('CO', 108, 'Subtotal 1 Back', 0, 'FFE0C0', NULL, NULL, NULL),
('CO', 109, 'Subtotal 1 Fore', 0, '000000', NULL, NULL, NULL),
('CO', 110, 'Subtotal 2 Back', 0, 'C0FFFF', NULL, NULL, NULL),
('CO', 111, 'Subtotal 2 Fore', 0, '000000', NULL, NULL, NULL);
GO

INSERT INTO BAS_D (BASH_CODE, BASD_CODE, NAME, HIDE, FILED2, FILED4, FILED20) VALUES
('BL', 101, 'Cash', 0, NULL, NULL, NULL),
('BL', 102, 'Credit Card', 0, NULL, 'VN103', NULL),
('BL', 103, 'Void', 0, '1', NULL, NULL);
GO

INSERT INTO POS (POS_ID, NAME, POSTYPE, SETTLE_BTN, LANGUAGE, PRT_LANG, OSK, LOCAL_IP) VALUES
('01', 'POS 01', 0, '0', 'ENG', 'ENG', '0', '127.0.0.1');
GO

INSERT INTO POSUNIT (POS_ID, UNITTYPE, BAS_PT, PORT, PORTPROPERTY, DotMatrix, POSMODEL, NAME, STR1, STR2, STR3, STR5, STR6, STR7) VALUES
('01', 'M00', NULL, 'KEYBOARD', NULL, '0', 'MSR', 'Card Reader', '%|;', '?|?', '^|=', '2', '2', '1');
GO

INSERT INTO EMPLOYEE (EMPLOYEE_CODE, NAME, HIDE, IsAdministrator, EMPLOYEE_CARD, LANGUAGE, MenuLanguage) VALUES
('1001', 'John Smith', 0, 0, '6012345678901234', 'ENG', 0),
('1002', 'Jane Doe', 0, 0, NULL, 'ENG', 0),
('999999', 'Administrator', 0, 1, NULL, 'ENG', 0);
GO

INSERT INTO EMPLOYEE_SECURITY (EMPLOYEE_CODE, LOGINPW, DALLAS) VALUES
('1001', '1234', NULL),
('1002', '2345', NULL),
('999999', 'A9999', NULL);
GO

INSERT INTO EMPLOYEE_POS (EMPLOYEE_CODE, POS_ID, Password) VALUES
('1001', '01', NULL),
('1002', '02', NULL),
('999999', '01', NULL);
GO

INSERT INTO EMPLOYEE_GRADE (EMPLOYEE_CODE, BAS_SU) VALUES
('1001', 'SU505'),
('1002', 'SU505'),
('999999', 'SU505');
GO

INSERT INTO ITEM (ITEM_CODE, NAME1, PICTURE, PRICE, DINEINPRICE, QSERVEPRICE, DELIVERYPRICE) VALUES
('I001', 'Burger', 0x89504E470D0A1A0A0000000D4948445200000001000000010802000000907753DE0000000C49444154789C63F8FFFF3F0005FE02FE0DEF46B80000000049454E44AE426082, 10.00, 11.00, 9.50, 12.00),
('I002', 'Coffee', NULL, 3.00, 0, 2.50, 3.50);
GO

INSERT INTO ITEM_SIZE (ItemCode, SizeCode, Active, Price, DineIn, QServe, Delivery) VALUES
('I001', 'L', 1, 13.00, 14.00, 12.50, 15.00),
('I001', 'S', 0, 8.00, 8.50, 7.50, 9.00);
GO

INSERT INTO ITEM_SUBMENU (SUBMENU_CODE, PRICE, DINEIN, TAKEOUT, DELIVERY, DRIVETHRU) VALUES
('S001', 1.00, 1.20, 1.10, 1.50, 0);
GO

INSERT INTO TAB (TAB_CODE, NAME) VALUES
('T01', 'Table 1'),
('T02', 'Table 2');
GO

INSERT INTO TAB_GROUP (TABG_CODE, NAME) VALUES
('G01', 'Hall');
GO

INSERT INTO TAB_INFORMATION (TAB_CODE, TABG_CODE) VALUES
('T01', 'G01');
GO

INSERT INTO BTNSET (FORMTYPE, FONTKIND, FONTSIZE, FONTCOLOR) VALUES
('FO', 'Arial', 12, '000000');
GO

INSERT INTO BTNLOCATION (POS_ID, FORMTYPE, BUSI_TYPE, BAS_BTN, LOCX, LOCY, LOCZ, ENABLECHK) VALUES
('00', 'FO', 'T', 'BL101', 0, 0, 1, 1),
('00', 'FO', 'T', 'BL102', 1, 0, 1, 1),
('00', 'FO', 'T', 'BL103', 2, 0, 1, 1);
GO

INSERT INTO RESERVATION (RESERVATION_NO, RESERVATION_DATE, STATE) VALUES
('R0001', '2020-01-01 10:00:00', '0');
GO

INSERT INTO LANGUAGE (ID, ENG, KOR) VALUES
('1000', 'Saved successfully.', '[KOR] Saved successfully.'),
('1001', 'Failed to save.', '[KOR] Failed to save.'),
('1099', 'Save', '[KOR] Save'),
('1100', 'Cancel', '[KOR] Cancel'),
('1154', 'Done', '[KOR] Done'),
('1207', 'Mon', '[KOR] Mon'),
('1208', 'Tue', '[KOR] Tue'),
('1209', 'Wed', '[KOR] Wed'),
('1210', 'Thu', '[KOR] Thu'),
('1211', 'Fri', '[KOR] Fri'),
('1212', 'Sat', '[KOR] Sat'),
('1213', 'Sun', '[KOR] Sun'),
('1236', 'Do you want to save?', '[KOR] Do you want to save?'),
('1242', 'Please fill in all required fields.', '[KOR] Please fill in all required fields.'),
('1243', 'The form contains an error.', '[KOR] The form contains an error.'),
('1244', 'Input error.', '[KOR] Input error.'),
('1307', 'Contents:', '[KOR] Contents:'),
('1309', 'Input Check', '[KOR] Input Check'),
('1603', 'Select Date', '[KOR] Select Date'),
('1690', 'Date', '[KOR] Date'),
('1709', 'Please enter the price.', '[KOR] Please enter the price.'),
('1744', 'Card read error. Please swipe the card again.', '[KOR] Card read error. Please swipe the card again.'),
('1903', 'Hour', '[KOR] Hour'),
('5007', 'Search', '[KOR] Search'),
('5108', 'Yes', '[KOR] Yes'),
('5109', 'No', '[KOR] No'),
('5110', 'OK', '[KOR] OK'),
('5199', 'Other', '[KOR] Other'),
('5286', 'Minute', '[KOR] Minute'),
('5638', 'Failed to send the e-mail.', '[KOR] Failed to send the e-mail.'),
('5854', 'Please enter a valid e-mail address.', '[KOR] Please enter a valid e-mail address.'),
('5880', 'Subject:', '[KOR] Subject:'),
('6043', 'Send', '[KOR] Send'),
('6045', 'Email', '[KOR] Email'),
('6873', 'Helpdesk', '[KOR] Helpdesk'),
('6876', 'Help Desk', '[KOR] Help Desk'),
('6877', 'Installation', '[KOR] Installation'),
('6878', 'Hardware Problem', '[KOR] Hardware Problem'),
('6879', 'Software Problem', '[KOR] Software Problem'),
('6880', 'Payment Problem', '[KOR] Payment Problem'),
('6884', 'Your Name:', '[KOR] Your Name:'),
('6885', 'Your Phone:', '[KOR] Your Phone:'),
('6893', 'Your Email:', '[KOR] Your Email:'),
('6968', 'A date before today cannot be selected.', '[KOR] A date before today cannot be selected.'),
('7333', 'Yes', '[KOR] Yes'),
('7334', 'Yes to All', '[KOR] Yes to All'),
('7335', 'No', '[KOR] No'),
('7336', 'No to All', '[KOR] No to All'),
('7640', 'The setup e-mail address is not valid.', '[KOR] The setup e-mail address is not valid.'),
('7646', 'Enter the setup e-mail address.', '[KOR] Enter the setup e-mail address.'),
('7647', 'Forgot Password', '[KOR] Forgot Password'),
('7648', 'The e-mail address does not match the setup e-mail address.', '[KOR] The e-mail address does not match the setup e-mail address.'),
('7649', 'The admin password was sent to the setup e-mail address.', '[KOR] The admin password was sent to the setup e-mail address.'),
('7844', 'Please enter at least {0} characters.', '[KOR] Please enter at least {0} characters.'),
('7960', 'This employee is not allowed to log in on this POS.', '[KOR] This employee is not allowed to log in on this POS.');
GO

INSERT INTO LANGUAGE_USER_DEFINED (ID, ENG, KOR) VALUES
('6873', 'Help Desk', NULL);
GO
